/*
 * Notifiable<T> holds a value and raises Changed only when a newly assigned value differs by
 * Equals. NotifiablePropertyContent wraps one and passes its fixed name to a callback on every
 * such change.
 */
using System;

namespace CalvaVik.SetupSystem.SS00001 {
    /// <summary>
    /// Being a struct, a copy carries the current content and handlers, but setting Value on a copy
    /// leaves the original unchanged.
    /// </summary>
    public struct Notifiable<T> {
        public delegate void ChangedHandler();
        public event ChangedHandler Changed;

        public static explicit operator T(Notifiable<T> value) { return value.Value; }

        private T content;
        public T Value {
            get {
                return content;
            }
            set {
                // Assigning null over null, or a value equal to the current one, raises nothing. A
                // change from null to non-null does fire.
                if (content == null && value == null) { return; }
                if (content != null && content.Equals(value)) { return; }
				content = value;
                if (this.Changed != null) {
                    Changed();
                }
            }
        }
    }

    public class NotifiablePropertyContent<T> {
        public NotifiablePropertyContent(string name, Action<string> changedAction) {
            notifiableContent = new Notifiable<T>();
            notifiableContent.Changed += () => {
                changedAction(name);
            };
        }

        /// <summary>
        /// This field must stay non-readonly. Otherwise the Value setter would change a hidden copy
        /// and never raise Changed.
        /// </summary>
        private Notifiable<T> notifiableContent;
        public T Value {
            get { return notifiableContent.Value; }
            set { notifiableContent.Value = value; }
        }
    }
}
