/*
 * Registry that maps a property type to its IPropertyConverter. The constructor registers each
 * converter under its Type. The indexer returns null rather than throwing when a type has no
 * converter. Instance is a shared registry filled with the built-in converters.
 */
using System;
using System.Collections.Generic;

namespace Migrant
{
    public class PropertyConverters
    {
        readonly Dictionary<Type, IPropertyConverter> _converters = new Dictionary<Type, IPropertyConverter>();

        public PropertyConverters(params IPropertyConverter[] converters)
        {
            foreach (var converter in converters)
                this.Add(converter);
        }

        void Add(IPropertyConverter converter)
        {
            // Dictionary.Add throws ArgumentException on a duplicate Type, so two converters for
            // one type make construction fail. For Instance, that failure would surface as a type
            // initializer exception.
            this._converters.Add(converter.Type, converter);
        }

        public IPropertyConverter this[Type type]
        {
            get
            {
                // Lookup is by exact type, so an unregistered or derived type gets null rather
                // than another type's converter.
                return _converters.ContainsKey(type) ? _converters[type] : null;
            }
        }

        public readonly static PropertyConverters Instance = new PropertyConverters
        (
            new CodeOrStringPropertyConverter(),
            new DateTimePropertyConverter(),
            new DigitalsPropertyConverter(),
            new MixedMnemonicPropertyConverter(),
            new MixedCodePropertyConverter(),
            new MnemonicCodePropertyConverter(),
            new LatinTextPropertyConverter(),
            new CodePropertyConverter(),
            new HintPropertyConverter(),
            new BooleanPropertyConverter(),
            new StringPropertyConverter(),
            new IntegerPropertyConverter(),
            new LongIntegerPropertyConverter(),
            new DecimalPropertyConverter(),
            new NullabeDecimalPropertyConverter()
        );
    }
}
