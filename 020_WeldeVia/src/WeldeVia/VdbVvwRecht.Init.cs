namespace weldevia
{
    public unsafe partial class VdbVvwRecht
    {
        /// <summary>
        /// Starts with nothing cached, so every getter reads its value from the native record first.
        /// </summary>
        private void Init()
        {
            this._organisationId = null;
            this._authorisationId = null;
            this._authorisationAnnouncementId = null;
            this._authorisationIsSubauthorisation = null;
            this._authorisationIsEnforcement = null;
            this._authorisationIsTaxAssessment = null;
            this._authorisationIsDigitalNotification = null;
            this._authorisationIsDeletePreviousAuthorisation = null;
            this._authorisationIsUnlimitedDataRetrieval = null;
            this._vdbVersion = null;
            this._transferStatusToVdb = null;
            this._refMandantNr1 = null;
            this._refMandantNr2 = null;
        }
    }
}
