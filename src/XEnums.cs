//------------------------------------------------------------
//	ステージデータの種類
//------------------------------------------------------------

// entry path type: (int)type indexes XDatabaseEntryPath.m_pathGroupList
public enum ENTRYTYPE
{
	NONE,
	TOP,
	UPPER,
	MIDDLE,
	TOP_BOTTOM,
	UPPER_BOTTOM,
	LOWER_BOTTOM,
	TOP_TOUCH,
	UPPER_TOUCH,
	MIDDLE_TOUCH
}

// entry path flags
[System.Flags]
public enum FLAG
{
	/// <summary>
	/// Powers of two, so flags combine with |; for example, FLIPX | REV is 5.
	/// </summary>
	NONE = 0,
	FLIPX = 1,
	FLIPY = 2,
	REV = 4
}

public enum ENEMYTYPE
{
	/// <summary>
	/// NONE is 0, so a new ENEMYTYPE field defaults to it.
	/// </summary>
	NONE,
	STARFISH,
	SNAIL,
	HONEYBEE,
	OWL,
	SQUID,
	BUTTERFLY,
	JELLYFISH,
	BAT,
	PENGUIN,
	SEAURCHIN,
	MUSHROOM,
	DRAGONFLY,
	RABBIT,
	SNAIL_RED,
	JELLYFISH_KING
}

public enum FORMATION_TYPE
{
	/// <summary>
	/// NONE is 0, so a new FORMATION_TYPE field defaults to it.
	/// </summary>
	NONE,
	HOME,
	FLYAWAY
}
