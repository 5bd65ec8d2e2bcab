/*
 * Runs one file operation at one location. The location's strategy is looked up through
 * FileLocationManager and wrapped in a FileDictionary, which returns the method to invoke for the
 * operation. The strategy lookup runs before the try, so its failures reach the caller, while
 * errors in the operation itself are only logged.
 */
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa.Dictionary;
using EvvoZa.Factory;
using EvvoZa.Interfaces;
using System;
using System.Security.Cryptography;

namespace EvvoZa.FileManager
{
    public class FileOperationManager
    {
        public void ExecuteOperationOnFile(FileLocationType fileLocationType, FileOperation fileOperation)
        {
            IStrategy strategy = InitializeFileOperationManager(fileLocationType);
            try
            {
                // A location with no strategy, or an operation with no method, simply does
                // nothing.
                if (strategy != null)
                {
                    FileDictionary fileDictionary = new FileDictionary(strategy);
                    var method = fileDictionary.GetOperationType(fileOperation);
                    method?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"FileOperationManager.ExecuteOperationOnFile {ex.Message}", true);
            }
        }

        /// <summary>
        /// Builds a new factory on every call.
        /// </summary>
        public IStrategy InitializeFileOperationManager(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileLocationType @enum)
        {
            FileLocationManager fileLocationManager = new FileLocationManager();
            return fileLocationManager.GetElement(@enum);
        }
    }
}
