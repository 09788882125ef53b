/*
 * Exception types for configuration file errors; ConfigNodeException adds the name of the node at
 * fault. No constructor sets a message, so Exception supplies its default text and the detail lies
 * in NodeName and the inner exception.
 */
using System;

namespace CalvaVik.SetupSystem.SS00001.Exceptions
{
    /// <summary> 設定ファイルのエラー情報クラス </summary>
    public class ConfigException : Exception
    {
        public ConfigException()
            : base()
        {
        }

        public ConfigException(Exception innerEx)
            : base(null, innerEx)
        {
        }
    }

    /// <summary> 設定ファイルのエラー情報クラス（ノード対象） </summary>
    public class ConfigNodeException : ConfigException
    {
        public ConfigNodeException(string nodeName)
            : base()
        {
            this.NodeName = nodeName;
        }

        public ConfigNodeException(string nodeName, Exception innerEx)
            : base(innerEx)
        {
            this.NodeName = nodeName;
        }

        public string NodeName { get; private set; }

    }
}
