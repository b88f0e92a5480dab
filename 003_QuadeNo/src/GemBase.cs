/// <summary>
/// Fields of one gem and its upgrade cost.
/// </summary>
public class GemBase 
{
	public uint Id;//宝石ID
	public uint level;//当前宝石等级
	public uint propType;//属性类型
	public uint propValue;//属性值

	//升级
	public uint afterGemId;//升到下一等级的宝石信息
	public uint needNum;//升到下一等级需要宝石数量
	public uint price;//升到下一等级需要宝石价格
}
