/*
 * The outcome of binding one handler parameter. Success carries the bound value, which may itself
 * be null, for example when a JSON body holds null. Failed has no model and its IsSuccess is
 * false.
 */
namespace VelraTro.Security.ModelBinding
{
    public readonly struct ModelBindingResult
    {
        private ModelBindingResult(object model, bool isSuccess)
        {
            Model = model;
            IsSuccess = isSuccess;
        }

        public object Model { get; }

        public bool IsSuccess { get; }

        public static ModelBindingResult Failed() => new ModelBindingResult(null, false);

        public static ModelBindingResult Success(object model) => new ModelBindingResult(model, true);
    }
}
