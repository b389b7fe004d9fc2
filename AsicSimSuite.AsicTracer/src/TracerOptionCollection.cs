using System;
using System.Collections.Generic;
using System.IO;

namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// The options given so far, one per type; adding a type again replaces the earlier option.
    /// </summary>
    public class TracerOptionCollection {
        private Dictionary<TracerOptionType, TracerOption> options = new Dictionary<TracerOptionType, TracerOption>();

        /// <summary>
        /// The option of this type, or null when it was not given.
        /// </summary>
        public TracerOption this[TracerOptionType type] {
            get {
                TracerOption option;
                return options.TryGetValue(type, out option) ? option : null;
            }
        }

        /// <summary>
        /// Adds "/name" or "-name" (any case). A word without either is the metadata (or source)
        /// file name and is its own value. An unknown name throws, except from a config file,
        /// where it gives null.
        /// </summary>
        public TracerOption AddOption(string name, TracerOptionSource source) {
            TracerOption option;

            // A rooted path on Linux also starts with '/': an existing file is the positional name.
            if ((!name.StartsWith("/") && !name.StartsWith("-")) || File.Exists(name)) {
                option = new TracerOption(TracerOptionType.metadata, source);
                option.SetVal(name);
            } else {
                option = null;
                foreach (TracerOptionType type in Enum.GetValues(typeof(TracerOptionType))) {
                    if (type != TracerOptionType.metadata && string.Compare(type.ToString(), name.Substring(1), StringComparison.OrdinalIgnoreCase) == 0) {
                        option = new TracerOption(type, source);
                    }
                }
                if (option == null) {
                    if (source == TracerOptionSource.ConfigFile) {
                        return null;
                    }
                    throw new ArgumentException("Unknown option " + name);
                }
            }
            options[option.Type] = option;
            return option;
        }
    }
}
