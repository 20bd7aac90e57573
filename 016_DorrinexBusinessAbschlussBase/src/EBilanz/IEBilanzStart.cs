/*
 * Declares the interfaces for creating, editing, copying, opening and deleting E-Bilanz
 * definitions, and for checking and submitting them through Elster. Almost every member reports
 * success as a bool and returns its data through out parameters. IDiFinInvocation extends
 * IEBilanzStart with a second way to delete an order.
 */
using System;
using System.Collections.Generic;

namespace Dorrinex.Business.Abschluss.Base.EBilanz
{
    public interface IEBilanzStart
    {
        bool IsFunctionLicensed(string funcName);

        /// <summary>
        /// The path comes back through definitionFile, and the other members take a definition file
        /// path of this kind.
        /// </summary>
        bool NewEBilanz(string basePath, string wjBegin, string wjEnd, string options, out string definitionFile);

        bool EditEBilanz(string definitionFile);

        bool CopyEBilanz(string definitionFile, out string newDefinitionFile);

        bool OpenEBilanz(string definitionFile, bool save);

        /// <summary>
        /// Löscht den OfficeManagerEintrag welcher für eine Definitionsdatei verantwortlich ist.
        /// </summary>
        bool DeleteOfficeManagerEintrag(string definitionFile);

        bool IsSent(string definitionFile);

        bool CheckState(string state);

        bool DeleteOrder(Guid guid);

        bool OrderExists(string definitionFile);
    }

    public interface IDiFinInvocation: IEBilanzStart
    {
        /// <summary>
        /// This overload takes a definition file path, while the inherited DeleteOrder takes a
        /// Guid.
        /// </summary>
        bool DeleteOrder(string definitionFile);
    }

    public interface IBilanzInvokation
    {
        int AttachBilanz(int parentHandle, long clientNr, DateTime wjBegin, long templateNr,bool templateM, bool editMode, int view);
    }

    public interface IElsterInvokation
    {
        /// <summary>
        /// Errors are returned in a new list through out, while listDebug is a list the caller
        /// supplies.
        /// </summary>
        bool StartPlausi(string xbrlFile, long mandant, string wjBegin,
            long taxOffice, bool testmode, out List<string> listErrors, List<string> listDebug);

        /// <summary>
        /// Unlike the other Elster calls, CreateOrder takes both an old and a new Guid.
        /// </summary>
        bool CreateOrder(string xbrlFile, long mandant, string wjBegin, long taxOffice,
                        bool testmode, Guid guidOld, Guid guidNew, out List<string> listErrors, List<string> listDebug);

        bool StartElster(string xbrlFile, long mandant, string wjBegin, long taxOffice, bool testmode, out List<string> listErrors, List<string> listDebug);

        bool StartElsterDifin(string xbrlFile, long mandant, string wjBegin, long taxOffice, bool testmode, out List<string> listErrors, List<string> listDebug);
    }
}
