/*
 * Epic (EOS) platform settings stored as native platform settings: product name, product, sandbox
 * and deployment IDs, client credentials, and log level. Unity serializes the public fields, and
 * consumers read them through the IEpicPlatformSettings properties.
 */
using System;

using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Serialization;
using Debug = System.Diagnostics.Debug;
using Object = UnityEngine.Object;

namespace Calviren.Platform.EOS
{
    /// <summary>
    /// Names this asset "Epic Data" in the sub-asset editor, with the short label "Epic".
    /// </summary>
    [SubAssetEditorMetadata(editorName: "Epic Data", shortName: "Epic")]
    public class EpicPlatformSettings : NativePlatformSettings, IEpicPlatformSettings
    {
        /// <summary>
        /// Each property returns its backing field below unchanged.
        /// </summary>
        public string ProductName => _productName;
        public string ProductId => _productId;
        public string SandboxId => _sandboxId;
        public string DeploymentId => _deploymentId;
        public string ClientId => _clientId;
        public string ClientSecret => _clientSecret;
        public EpicLogLevel LogLevel => _logLevel;

        /// <summary>
        /// FormerlySerializedAs lets data stored under the name "ProductName" still load into this
        /// field. The sibling fields follow the same pattern.
        /// </summary>
        [FormerlySerializedAs("ProductName")]
        public string _productName = "MyUnityApplication";

        [FormerlySerializedAs("ProductId")]
        public string _productId = "";

        [FormerlySerializedAs("SandboxId")]
        public string _sandboxId = "";

        [FormerlySerializedAs("DeploymentId")]
        public string _deploymentId = "";

        [FormerlySerializedAs("ClientId")]
        public string _clientId = "";

        [FormerlySerializedAs("ClientSecret")]
        public string _clientSecret = "";

        /// <summary>
        /// Defaults to the most detailed EOS log level.
        /// </summary>
        [FormerlySerializedAs("LogLevel")]
        public EpicLogLevel _logLevel = EpicLogLevel.VeryVerbose;
    }
}
