using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	//Created as a class, so this will only create a wrapper class object for the underlying list
	class DbValueDictionary : DbBaseDictionary<String> {
		private List<PlayerIOChannel.ObjectProperty> properties;
		/// <summary>
		/// The list is wrapped, not copied; values are only turned into DbValue entries when
		/// AddInitialValues runs.
		/// </summary>
		public DbValueDictionary(List<PlayerIOChannel.ObjectProperty> properties) { InObjectGraph = true; this.properties = properties; }

		public override void AddInitialValues(IDictionary<String, DatabaseProperty> dict) {
			if (properties != null) {
				foreach (var p in properties) {
					//Properties with key=null get a unique generated key
					var key = p.Name ?? "property_key_not_found_" + Guid.NewGuid();
					// Indexer assignment means a repeated name keeps only its last value.
					dict[key] = new DbValue(p.Value);
				}
			}
		}
		public override String MakeKey(String value) {
			return value;
		}
	}
}
