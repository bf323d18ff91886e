/*
 * Epic platform settings: product, sandbox, deployment and client identifiers, a client secret and
 * a log level.
 */
namespace Calviren.Platform.EOS
{
	public interface IEpicPlatformSettings : INativePlatformSettings
	{
		string ProductName { get; }
		string ProductId { get; }
		string SandboxId { get; }
		string DeploymentId { get; }
		string ClientId { get; }
		string ClientSecret { get; }
		EpicLogLevel LogLevel { get; }
	}
}
