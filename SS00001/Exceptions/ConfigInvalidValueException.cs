/*
 * A distinct ConfigNodeException subtype for a named configuration node, so callers can catch this
 * case separately.
 */
using System;

namespace CalvaVik.SetupSystem.SS00001.Exceptions {
    public class ConfigInvalidValueException : ConfigNodeException {
        public ConfigInvalidValueException(string nodeName) : base(nodeName) {
        }
        /// <summary>
        /// Passes the causing exception on to the base constructor along with the node name.
        /// </summary>
        public ConfigInvalidValueException(string nodeName, Exception innerEx) : base(nodeName, innerEx){
        }
    }
}
