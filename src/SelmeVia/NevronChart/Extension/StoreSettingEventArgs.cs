/*
 * Event data that carries a property name, a value and a PropertySeq; the name and sequence are
 * fixed when it is constructed, while the value can be changed afterwards.
 */
using System;

namespace SelmeVia.NevronChart.Extension {
    public class StoreSettingEventArgs : EventArgs {
        private string _PropertyName;
        public string PropertyName {
            get {
                return _PropertyName;
            }
        }

        private object _PropertyValue;
        /// <summary>
        /// The only writable member, so any code that receives these args can assign a value.
        /// </summary>
        public object PropertyValue {
            get {
                return _PropertyValue;
            }
            set {
                _PropertyValue = value;
            }
        }

        private PropertySeq _Seq;
        public PropertySeq Seq {
            get {
                return _Seq;
            }
        }

        /// <summary>
        /// Leaves PropertyValue null until it is set.
        /// </summary>
        public StoreSettingEventArgs(string aPropertyName, PropertySeq aSeq) {
            _PropertyName = aPropertyName;
            _Seq          = aSeq;
        }

        public StoreSettingEventArgs(string aPropertyName, object aPropertyValue, PropertySeq aSeq) {
            _PropertyName  = aPropertyName;
            _PropertyValue = aPropertyValue;
            _Seq           = aSeq;
        }
    }
}
