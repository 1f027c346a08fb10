/*
 * Channel list with an added lookup by Name. It returns the first channel whose name matches, or
 * null when none matches.
 */
using System.Collections.Generic;

namespace BriteNo {
	public class ChannelRecordCollection: List<ChannelRecord> {
		public ChannelRecord this[string aIndex] {
			get {
				for (int i = 0; i < this.Count; i++) {
					if (this[i].Name == aIndex) {
						return this[i];
					}
				}
				return null;
			}
		}
	}
}
