/*
 * Pairs a string key with a value of any type in a mutable struct; the static Create factory
 * infers the value type from its argument, so callers need not spell out the generic type.
 */
namespace Solletra.Models
{
    public static class Keyed
    {
        public static Keyed<TValue> Create<TValue>(string key, TValue value)
            => new Keyed<TValue>(key, value);
    }

    public struct Keyed<TValue>
    {
        private string _key;
        private TValue _value;

        public Keyed(string key, TValue value)
        {
            _key = key;
            _value = value;
        }

        public string Key { get => _key; set => _key = value; }
        public TValue Value { get => _value; set => _value = value; }
    }
}
