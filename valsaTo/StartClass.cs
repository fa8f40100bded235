/*
 * Entry point of the add-in: Execute runs the automation for the expected function ID and then
 * releases it, while the document and application notifications only mark the add-in as ready to
 * be destroyed.
 */
using System;
using System.Windows.Forms;
using JALBETRA;

namespace valsaTo
{
    public class StartClass
    {
        /// <summary>
        /// Static, so the flag is shared by every StartClass instance; it starts false, and every
        /// shown method except CanBeDestroyed sets it true.
        /// </summary>
        public static bool _bCanBeDestroyed = false;
        /// <summary>
        /// Only the function ID "valsaTo" is handled. Automation objects are
        /// released and the destroy flag is set whatever the ID.
        /// </summary>
        public void Execute(string browserID, string functionID, ref object UUIDs)
        {
            AutomationClass _automationClass = null;

            switch (functionID)
            {
                case "valsaTo": //* use ID from manifast.xml
                    {
                        _automationClass = new AutomationClass(UUIDs);
                        _automationClass.RunAutomation();
                    }
                    break;

                default:
                    {
                        System.Windows.Forms.MessageBox.Show("Function ID value not expected: ->" + functionID + "<- ", "valsaTo.StartClass", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
            }
            // Cleanup runs only when an AutomationClass was created; the default branch leaves it
            // null.
            if (_automationClass != null)
            {
                _automationClass.DestroyObjects();
                _automationClass = null;
            }
            _bCanBeDestroyed = true;

            //Force a Garbage Collector    
            GC.Collect();
            // Waiting for finalizers lets objects released by DestroyObjects be finalized before
            // Execute returns.
            GC.WaitForPendingFinalizers();
        }

        public void DocumentActivated(System.String docName)
        {
            _bCanBeDestroyed = true;
        }

        public void DocumentDeactivated(System.String docName)
        {
            _bCanBeDestroyed = true;
        }

        public void DocumentDestroyed(System.String docName)
        {
            _bCanBeDestroyed = true;
        }

        public void ApplicationDestroyed()
        {
            _bCanBeDestroyed = true;
        }

        public bool CanBeDestroyed()
        {
            return _bCanBeDestroyed;
        }

        ~StartClass()
        {
        }
    }

}
