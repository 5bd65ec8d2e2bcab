/*
 * Routes the create, save as, backup and restore backup operations to the matching method of an
 * IStrategy object, chosen by a FileOperation value.
 */
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa.Interfaces;
using System;
using System.Collections.Generic;

namespace EvvoZa.Dictionary
{
    public class FileDictionary
    {
        /// <summary>
        /// Static, so each new FileDictionary replaces the strategy for all instances and for the
        /// static table. The lambdas read it when invoked, not when the table is built.
        /// </summary>
        static IStrategy _strategy;

        public FileDictionary(IStrategy strategy)
        {
            _strategy = strategy;
        }
        public static Dictionary<FileOperation, Action> FileOperationManager = new Dictionary<FileOperation, Action>()
        {
            {FileOperation.Create,()=>_strategy.New()},
            {FileOperation.SaveAs,()=>_strategy.SaveAs()},
            {FileOperation.Backup,()=>_strategy.CreateBackup()},
            {FileOperation.RestoreBackup,()=>_strategy.RestoreBackup()},
        };
        public Action GetOperationType(FileOperation key)
        {
            // An operation with no entry gives null.
            if (!FileOperationManager.ContainsKey(key))
                return null;

            return FileOperationManager[key];
        }
    }
}
