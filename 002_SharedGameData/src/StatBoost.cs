/*
 * Pairs one Stat with a float value; the parameterless constructor gives Acceleration and 0.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace SharedGameData
{
	[Serializable]
	public class StatBoost
	{
		public Stat stat;
		public float value;
		
		public StatBoost (){
			stat = Stat.Acceleration;
			value = 0;
		}
		
		public StatBoost (Stat stat, float value){
			this.stat = stat;
			this.value = value;
		}
	}
}
