/*
 * Serializable payload with a plain message plus title, body, content type and icon for a rich
 * variant.
 */
using System;

namespace SharedGameData
{
	[System.Serializable]
	public class PushNotification
	{		
		public string basicMessage;		
							  
		public string richTitle;
		public string richMessage;
		public string richContentType;
		public string richIcon;
	}
}
