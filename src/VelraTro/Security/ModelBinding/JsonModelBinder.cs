using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace VelraTro.Security.ModelBinding
{
    public class JsonModelBinder : IModelBinder
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        private readonly Type _modelType;

        public JsonModelBinder(Type modelType)
        {
            _modelType = modelType;
        }

        /// <summary>
        /// A query value binds only to a type whose converter reads strings, such as string,
        /// numbers and enums.
        /// </summary>
        public Task<ModelBindingResult> BindModelAsync(string value)
        {
            var converter = TypeDescriptor.GetConverter(_modelType);
            if (value == null || !converter.CanConvertFrom(typeof(string))) return Task.FromResult(ModelBindingResult.Failed());
            try
            {
                return Task.FromResult(ModelBindingResult.Success(converter.ConvertFromInvariantString(value)));
            }
            catch (Exception)
            {
                return Task.FromResult(ModelBindingResult.Failed());
            }
        }

        /// <summary>
        /// Reads the whole stream from its start, so each body-bound parameter sees all of it.
        /// </summary>
        public async Task<ModelBindingResult> BindModelAsync(Stream stream, Encoding encoding)
        {
            if (stream.CanSeek) stream.Position = 0;
            using (var reader = new StreamReader(stream, encoding, false, 1024, true))
            {
                string json = await reader.ReadToEndAsync();
                try
                {
                    return ModelBindingResult.Success(JsonSerializer.Deserialize(json, _modelType, options));
                }
                catch (Exception)
                {
                    return ModelBindingResult.Failed();
                }
            }
        }
    }
}
