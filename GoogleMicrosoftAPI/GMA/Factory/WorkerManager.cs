/*
 * Maps each FileLocationType to a function that builds its IStrategy. GoogleDrive gives a
 * GoogleStrategy and Local gives a LocalStrategy, for lookup through the inherited factory base.
 */
#region

using GoogleMicrosoftAPI.GMA.Abstract;
using GoogleMicrosoftAPI.GMA.Interfaces;
using GoogleMicrosoftAPI.GMA.Strategy;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using System;
using System.Collections.Generic;

#endregion

namespace GoogleMicrosoftAPI.GMA.Factory
{
    public class WorkerManager : AbstractFactoryWith<FileLocationType, IStrategy>
    {
        public WorkerManager()
        {
            // Each entry stores a builder rather than an instance, so every lookup makes a fresh
            // strategy.
            Dictionary = new Dictionary<FileLocationType, Func<IStrategy>>
            {
                {FileLocationType.GoogleDrive, () => { return new GoogleStrategy(); }},
                {FileLocationType.Local, () => { return new LocalStrategy(); }}
            };
        }
    }
}
