namespace talrolio
{
    public partial class BuchungsDetail
    {
        protected partial class KostaufteilungenEnumerable
        {
            /// <summary>Die Kostenverteilungen des Details für den Kreis, je Aufruf neu.</summary>
            public virtual unsafe System.Collections.IEnumerator GetEnumerator()
            {
                return new KostAufteilungen( Module1.TBuchungsInfo_GetKostVerteilungen( m_pBuchungsInfo, m_nKreisNr ) );
            }
        }
    }
}
