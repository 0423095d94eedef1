/*
 * Declares four enums of named options for verification, store platform, item type and remote
 * mode.
 */
namespace SIS
{
	public enum VerificationType
	{ none, onStart, onPurchase, both }

	public enum IAPPlatform
	{ GooglePlay, Amazon, iOSAppStore, WindowsPhone8 }

	public enum IAPType
	{ consumable, nonConsumable, subscription, consumableVirtual, nonConsumableVirtual }

	public enum RemoteType
	{ none, cached, overwrite }
}
