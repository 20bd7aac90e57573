namespace weldevia
{
    public partial class BOLibraryEmbedded
    {
        /// <summary>
        /// Arbeitet auf den Daten der Library, die der Connector hält, und ist selbst dessen Library,
        /// bis Close oder Dispose sie und ihren Kontext zurückgibt; false, wenn keine offen ist.
        /// </summary>
        public virtual unsafe bool Embed()
        {
            BOLibrary library = BOLibraryConnector.ReadLibrary();
            if (library == null || !library.IsOpen())
                return false;
            this.m_pManager = library.Manager;
            this.m_Embedded = true;
            this._savedContext = m_CurrentContext;
            this._savedLibrary = BOLibraryConnector.SwitchLibrary(this);
            return true;
        }

        /// <summary>Gibt die Library zurück, in die eingebettet wurde; deren Daten bleiben offen.</summary>
        public override void Close()
        {
            this.ReleaseEmbedded();
        }

        /// <summary>Stellt die beim Einbetten gemerkte Library und ihren Kontext wieder her.</summary>
        protected unsafe void ReleaseEmbedded()
        {
            if (this._savedLibrary != null)
            {
                BOLibraryConnector.SwitchLibrary(this._savedLibrary);
                m_CurrentContext = this._savedContext;
            }
            this._savedLibrary = null;
            this._savedContext = null;
            if (this.m_Embedded)
                this.m_pManager = null;
        }
    }
}
