/*
 * Maps each file location to a factory for its strategy: Online builds a GoogleStrategy and Local
 * a LocalStrategy, and each lambda makes a new instance whenever it is invoked.
 */
using EvvoZa.Strategy;
using System;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace EvvoZa.Factory
{
    public class FileLocationManager : EvvoZa.Abstract.AbstractFactoryWith<FileLocationType, EvvoZa.Interfaces.IStrategy>
    {
        public FileLocationManager()
        {
            Dictionary = new System.Collections.Generic.Dictionary<FileLocationType, Func<EvvoZa.Interfaces.IStrategy>>
            {
                {FileLocationType.Online, () => new GoogleStrategy()},
                {FileLocationType.Local, () => new LocalStrategy()},
            };
        }
    }
}
