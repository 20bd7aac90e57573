/*
 * Empty workflow file-content type that adds nothing to WorkflowFileContent.
 */
using Common.Business.Global.QueueWatcher;
using Common.Business.Global.QueueWatcher.Workflow;

namespace Common.Business.ReWe.AutoImport.Plugin
{
	class AutoImportFileContent : WorkflowFileContent
	{
	}
}
