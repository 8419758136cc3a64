/*
 * Stores entry paths in groups, with one list of groups per entry type indexed by the type's
 * integer value. AddEntryPath finds a group by id with a linear search and creates it on first
 * use; GetEntryPath reads a path back by type, group id and sub-index, passing the flags on to the
 * stored path info.
 */
using System.Collections.Generic;

public static partial class XDatabaseEntryPath
{
    public static bool m_bInitialized = false;

    #region entry path data
    public static List<List<XEntryPathGroup>> m_pathGroupList = new List<List<XEntryPathGroup>>();
    #endregion

    public static void Initialize()
    {
        ConstructEntryPathList();
        m_bInitialized = true;
    }

    public static void AddEntryPath(ENTRYTYPE type, int groupId, List<JIntVector2> entryPathLeft)
    {
        int index = GetPathGroupIndex(type, groupId);
        if (index < 0)
        {
            int subCount = 0;
            // UPPER groups are created with a sub count of 2 and every other type with 0; the new
            // group is appended, so its index is the last one.
            if(type == ENTRYTYPE.UPPER)
            {
                subCount = 2;
            }
            m_pathGroupList[(int)type].Add(new XEntryPathGroup(groupId, subCount));
            index = (m_pathGroupList[(int)type].Count - 1);
        }
        m_pathGroupList[(int)type][index].AddEntryPath(entryPathLeft);
    }

    // get entry path from group data
    public static List<JIntVector2> GetEntryPath(ENTRYTYPE type, int groupId, int subIndex, FLAG flags)
    {
        // The group must already exist, because an unknown id gives -1 and indexing the list with
        // it throws.
        int groupIndex = GetPathGroupIndex(type, groupId);
        return m_pathGroupList[(int)type][groupIndex].m_pathInfoList[subIndex].GetPath(flags);
    }

    static int GetPathGroupIndex(ENTRYTYPE type, int groupId)
    {
        for (int i = 0; i < m_pathGroupList[(int)type].Count; i++)
        {
            if (m_pathGroupList[(int)type][i].m_groupId == groupId)
            {
                return i;
            }
        }
        return -1;
    }
}
