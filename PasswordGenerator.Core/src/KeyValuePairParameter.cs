/*
 * Wraps a string pair and a bool in classes so they can serve as navigation parameters, which
 * BaseViewModel<TParameter> restricts to reference types.
 */
using System.Collections.Generic;

namespace PasswordGenerator.Core
{
    public class KeyValuePairParameter
    {
        public KeyValuePair<string, string> Value { get; set; }

        public KeyValuePairParameter(KeyValuePair<string, string> value)
        {
            this.Value = value;
        }

        public KeyValuePairParameter() { }
    }

    public class BoolParameter
    {
        public bool Value { get; set; }

        public BoolParameter(bool value)
        {
            this.Value = value;
        }

        public BoolParameter() { }
    }
}
