/*
 * Steps through an MPolygonCrossingCollection by index, checking each position against the
 * collection's current Count.
 */
using System;
using System.Collections;
using Solvania.Renvevel.DatabaseServices;

internal partial class MPolygonCrossingEnumerator : IEnumerator
{
    private MPolygonCrossingCollection m_col;

    /// <summary>
    /// Starts before the first element. The first MoveNext moves to 0, and on an empty collection
    /// it returns false at once.
    /// </summary>
    private int m_i = -1;

    public MPolygonCrossingEnumerator(MPolygonCrossingCollection col)
    {
        m_col = col;
    }

    public virtual bool MoveNext()
    {
        m_i++;
        bool result = m_i < m_col.Count;
        GC.KeepAlive(this);
        return result;
    }

    public virtual void Reset()
    {
        m_i = -1;
    }
}
