using data;

/// <summary>
/// A unique id used as a dictionary key: two wrappers are equal when the id, the server id and the
/// server start time are all equal.
/// </summary>
public class WrapPBUniqueId
{
    public PBUniqueId m_uniqueId;

    public WrapPBUniqueId(PBUniqueId uniqueId)
    {
        m_uniqueId = uniqueId;
    }

    public bool Equals(WrapPBUniqueId other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }

        if (ReferenceEquals(m_uniqueId, other.m_uniqueId))
        {
            return true;
        }

        if (m_uniqueId == null || other.m_uniqueId == null)
        {
            return false;
        }

        return m_uniqueId.id == other.m_uniqueId.id
            && m_uniqueId.server_id == other.m_uniqueId.server_id
            && m_uniqueId.server_init_time == other.m_uniqueId.server_init_time;
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as WrapPBUniqueId);
    }

    public override int GetHashCode()
    {
        if (m_uniqueId == null)
        {
            return 0;
        }

        return (int)(m_uniqueId.id ^ (m_uniqueId.server_id << 16) ^ m_uniqueId.server_init_time);
    }
}
