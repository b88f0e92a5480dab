// Stand-in for the TalkingData analytics SDK's player gender.
public enum Gender
{
	UNKNOW = 0,
	MALE = 1,
	FEMALE = 2,
}
