/*
 * A second ConfigNodeException subtype keyed by node name, kept separate so catch blocks can tell
 * it apart.
 */
using System;

namespace CalvaVik.SetupSystem.SS00001.Exceptions {
    public class ConfigMissingNecessaryException : ConfigNodeException {
        public ConfigMissingNecessaryException(string nodeName) : base(nodeName) {
        }
        /// <summary>
        /// Forwards both the node name and the underlying exception to ConfigNodeException.
        /// </summary>
        public ConfigMissingNecessaryException(string nodeName, Exception innerEx) : base(nodeName, innerEx){
        }
    }
}
