/*
 * Turns a list of indexed array properties into an int-keyed dictionary of DbValue entries, and
 * converts string keys to those int indexes.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	class DbArrayDictionary : DbBaseDictionary<int> {
		private List<PlayerIOChannel.ArrayProperty> properties;
		public DbArrayDictionary(List<PlayerIOChannel.ArrayProperty> properties) { InObjectGraph = true; this.properties = properties; }

		public override void AddInitialValues(IDictionary<int, DatabaseProperty> dict) {
			if (properties != null) {
				foreach (var p in properties) {
					// A repeated index keeps the later value.
					dict[p.Index] = new DbValue(p.Value);
				}
			}
		}

		public override int MakeKey(String value) {
			int v;
			if (!int.TryParse(value, out v)) {
				// Text that is not an integer, such as "abc", becomes -1, while "3" gives 3.
				return -1;
			}
			return v;
		}
	}
}
