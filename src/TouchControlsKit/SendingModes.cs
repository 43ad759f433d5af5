/*
 * Enumerates three message-sending modes, each stored in one byte.
 */
namespace TouchControlsKit
{
	public enum SendingModes : byte
	{
		SendMessage,
		SendMessageUpwards,
		BroadcastMessage
	}
}
