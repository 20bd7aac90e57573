namespace weldevia
{
    public partial class BOLibraryEmbedded
    {
        /// <summary>Stellt die beim Einbetten gemerkte Library und ihren Kontext wieder her.</summary>
        protected void ReleaseEmbedded()
        {
            if (this._savedLibrary != null)
            {
                BOLibraryConnector.SwitchLibrary(this._savedLibrary);
                m_CurrentContext = this._savedContext;
            }
            this._savedLibrary = null;
            this._savedContext = null;
        }
    }
}
