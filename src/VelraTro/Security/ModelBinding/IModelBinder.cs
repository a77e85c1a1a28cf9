using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace VelraTro.Security.ModelBinding
{
    /// <summary>
    /// Binds one handler parameter, from a query value or from the request body.
    /// </summary>
    public interface IModelBinder
    {
        Task<ModelBindingResult> BindModelAsync(string value);

        Task<ModelBindingResult> BindModelAsync(Stream stream, Encoding encoding);
    }
}
