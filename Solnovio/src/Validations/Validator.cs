namespace SolnoVio.Validations
{
    /// <summary>
    /// A value put up for checking.
    /// </summary>
    public class Validator<T>
    {
        public T Value { get; }

        public Validator(T value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Outcome of a check: whether it passed and the message to show when it did not.
    /// </summary>
    public class ValidationResult<TOk, TMsg>
    {
        public TOk success { get; }
        public TMsg message { get; }

        public ValidationResult(TOk success, TMsg message)
        {
            this.success = success;
            this.message = message;
        }
    }
}
