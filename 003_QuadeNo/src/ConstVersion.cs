/// <summary>
/// Groups fixed integer version numbers for the config table, Lua scripts, each chat channel and
/// system messages.
/// </summary>
public class ConstVersion
{
	public const int CONFIG_DB_VERSION = 14;							//配置表是否更新标志
	public const int LUA_SCRIPT_VERSION = 25;							//Lua脚本是否更新标志
	public const int WORLD_CHAT_VERSION = 2;							//世界聊天版本
	public const int PRIVATE_CHAT_VERSION = 1;							//私聊版本
	public const int GUILD_CHAT_VERSION = 1;							//工会聊天版本
	public const int SYS_MSG = 1;										//系统消息版本
}
