/*
 * The current crossing: the collection's element at the enumerator's index.
 */
internal partial class MPolygonCrossingEnumerator
{
    public virtual object Current => m_col[m_i];
}
