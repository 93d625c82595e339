/*
 * Holds shared command names as string constants, so callers use one spelling instead of repeating
 * literals.
 */
namespace MineTec.ShellBLL
{
	public static class Commands
	{
		/// <summary>
		/// Each value equals its own constant name, so nameof and the constant give the same text.
		/// </summary>
		public const string StartMassMessageTask = "StartMassMessageTask";

		public const string OpenContactCard = "OpenContactCard";

		public const string OpenChatWindow = "OpenChatWindow";

		public const string OpenHistoryChatWindow = "OpenHistoryChatWindow";

		public const string UpdateTagInfo = "UpdateTagInfo";

		public const string UpdateReply = "UpdateReply";

		public const string OpenMiniTodo = "OpenMiniTodo";
	}
}
