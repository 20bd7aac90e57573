/*
 * Work item that runs the accounting auto-import for one ".link" file at a time. AreYou claims a
 * file and stores it as current, PreProcess checks that it still exists, and Process asks the Fibu
 * auto-import object whether import is enabled, unlocked and free of error files before starting
 * it. PostProcess records the handled file and Finish only traces. Process returns true both on
 * success and when the import is skipped; it returns false when no file is claimed, when the Fibu
 * or auto-import object is missing, or when the import returns a nonzero code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrinex.Business.ReWe.Base;
using Common.Business.Global.QueueWatcher;
using Common.Business.Global.QueueWatcher.Workflow;

namespace Common.Business.ReWe.AutoImport.Plugin.WorkItems
{
    class AutoImporter : IWorkItem, IDisposable
    {
        private WorkFile _currentWorkFile;
		private readonly Target _target;
		private List<WorkFile> _workFiles = new List<WorkFile>();

		public AutoImporter(Target target)
		{
			_target = target;
		}
        
		public WorkFile CurrentWorkFile => _currentWorkFile;

        public bool AreYou(WorkFile workFile)
        {
            // The extension check ignores case. A non-matching file leaves any earlier current
            // file in place.
            if (workFile.CurrentFile.Extension.Equals(".link", StringComparison.InvariantCultureIgnoreCase))
            {
                _currentWorkFile = workFile;
                return true;
            }
            return false;
        }

        public void Dispose()
        {
	        if (_workFiles != null)
	        {
				_workFiles.Clear();
		        _workFiles = null;
	        }
        }

        public bool PreProcess(long clientNumber, bool officeClient)
        {
            // Fails when no file has been claimed or when the claimed file was removed after
            // AreYou.
            return _currentWorkFile != null && File.Exists(_currentWorkFile.CurrentFilePath);
        }

        public bool Process(long clientNumber, bool officeClient)
        {
            if (_currentWorkFile == null)
            {
                return false;
            }

            var result = false;
            // Same mapping as the worker's GetWorkDir: "ErfassBuch" means Habenbuchung and
            // anything else means LDV.
            var importArt = _target.System.Equals("ErfassBuch")
                                ? ImportArt.ImportArtHabenbuechung
                                : ImportArt.ImportArtLDV;
            using (var fibu = FibuFactory.GetFibu())
            {
                if (fibu == null)
                {
                    return false;
                }
                using (var autoImp = fibu.GetAutoImport())
                {
                    if (autoImp == null)
	                {
		                return false;
	                }
	                // If the client is not enabled for this import kind, true is returned and
	                // nothing is imported.
	                if (!autoImp.CheckIsAutoImportEnabledMandant((int)clientNumber, importArt))
	                {
		                return true;
	                }

	                var fileName = System.IO.Path.GetFileNameWithoutExtension(_currentWorkFile.CurrentFilePath);
	                // The lock is keyed on the file name without its extension; for example
	                // "abc.link" is checked as "abc".
	                if (autoImp.IsImportLocked((int)clientNumber, importArt, fileName))
	                {
		                Static.TraceWarning("File is locked, Import is skipped.", _target, _currentWorkFile);
		                return true;
	                }

	                // Any existing error file for this client and kind blocks the import of every
	                // file of that kind, and the skip is still reported as true.
	                if (!autoImp.ExistAnyErrFile((int)clientNumber, importArt))
                    {
						Static.TraceVerbose("--" + _currentWorkFile.CurrentFile?.Name, _target, _currentWorkFile);
                        Static.TraceWarning(
                            $"-- Start AutoImport",
                            _target, _currentWorkFile);
	                    
                        try
                        {
                            // Only a return code of 0 counts as success. An exception passes up to
                            // the caller, and the end trace is then not written.
                            result = autoImp.StarteAutoImport((int)clientNumber, _currentWorkFile.CurrentFilePath, importArt) == 0;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

                        Static.TraceWarning($"-- End Autoimport with result={result}", _target);
                    }
	                else
	                {
						Static.TraceInformation($"At least one error file exists for client={clientNumber} and target={importArt}", _target);
		                result = true;
	                }
                }
            }
            
            return result;
        }

        public bool PostProcess()
        {
            // Each processed file is appended; the list is cleared only by Dispose.
            _workFiles.Add(_currentWorkFile);
            return true;
        }

        public bool Finish()
        {
	        // Traces "AutoImporter finished" for the target.
	        Static.TraceInformation(GetType().Name + " finished", _target);

	        return true;
        }
    }
}
