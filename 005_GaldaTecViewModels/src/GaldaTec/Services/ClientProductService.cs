/*
 * Wraps the product and product-discount endpoints of the v2 REST API in async calls. Each method
 * builds a relative path and sends it through RestApi against the base address in
 * GlobalConstant.allSettings.DalleVanURL. The ResultApi it gets back goes to res2res, which turns
 * a failed transport result into a ResponseApi with HasError set. The two list loaders reject a
 * company id of zero locally, without any request. The add, edit and delete calls send their input
 * with no such check.
 */
using CyviTec.Model;
using CyviTec.WebService;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels.Products;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GaldaTec.Services
{
    public class ClientBaseService
    {
        /// <summary>
        /// Unwraps a transport result. On success the server's own ResponseApi is returned as is,
        /// so errors the server reports pass through unchanged. On failure a new error response is
        /// built with Code and Total of zero, the transport error message, and the inner exception
        /// message when a Result exists.
        /// </summary>
        public ResponseApi<T> res2res<T>(ResultApi<ResponseApi<T>> res)
        {
            if (res.IsSuccess)
            {
                return res.Result;
            }
            else
            {
                return new ResponseApi<T>()
                {
                    HasError = true,
                    Code = 0,
                    ErrorMessage = res.ErrorMessage,
                    ExceptionMessage = res.Result?.ExceptionMessage,
                    Total = 0
                };
            }
        }
    }

    public class ClientProductService : ClientBaseService
    {
        /// <summary>
        /// Returns a fresh instance on every call; neither this class nor its base declares any
        /// fields.
        /// </summary>
        public static ClientProductService With()
        {
            return new ClientProductService();
        }
        public async Task<ResponseApi<List<ProductView>>> LoadProductAsync(int cid)
        {
            // A company id of zero is treated as none selected and returns an error response
            // without sending any request.
            if (cid == 0)
            {
                return new ResponseApi<List<ProductView>>()
                {
                    HasError = true,
                    ErrorMessage = "شرکت انتخاب نشده است"
                };
            }
            string url = $"api/v2/product/list/{cid}";
            ResultApi<ResponseApi<List<ProductView>>> re = await RestApi.With().RunService<ResponseApi<List<ProductView>>>(RESTType.GET, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url);
            return res2res(re);
        }
        public async Task<ResponseApi<List<ProductDiscountView>>> LoadProductsDiscountAsync(int cid)
        {
            if (cid == 0)
            {
                return new ResponseApi<List<ProductDiscountView>>()
                {
                    HasError = true,
                    ErrorMessage = "شرکت انتخاب نشده است"
                };
            }
            string url = $"api/v2/productdiscount/list/{cid}";
            ResultApi<ResponseApi<List<ProductDiscountView>>> re = await RestApi.With().RunService<ResponseApi<List<ProductDiscountView>>>(RESTType.GET, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url);
            return res2res(re);
        }
        public async Task<ResponseApi<int>> AddProductsDiscountAsync(ProductDiscountInput item)
        {
            string url = $"api/v2/productdiscount/add";
            ResultApi<ResponseApi<int>> re = await RestApi.With().RunService<ResponseApi<int>>(RESTType.POST, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url,item);
            return res2res(re);
        }
        public async Task<ResponseApi<int>> DeleteProductsDiscountAsync(int id)
        {
            string url = $"api/v2/productdiscount/delete/{id}";
            ResultApi<ResponseApi<int>> re = await RestApi.With().RunService<ResponseApi<int>>(RESTType.DELETE, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url);
            return res2res(re);
        }
        public async Task<ResponseApi<int>> EditProductsDiscountAsync(ProductDiscountInput item)
        {
            string url = $"api/v2/productdiscount/edit";
            ResultApi<ResponseApi<int>> re = await RestApi.With().RunService<ResponseApi<int>>(RESTType.PUT, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url, item);
            return res2res(re);
        }
        /// <summary>
        /// Sends the whole list as one POST body rather than one request per item; the returned int
        /// comes from the server.
        /// </summary>
        public async Task<ResponseApi<int>> AddProductsDiscountLiastAsync(List<ProductDiscountInput> selectedProducts)
        {
            string url = $"api/v2/productdiscount/list/add";
            ResultApi<ResponseApi<int>> re = await RestApi.With().RunService<ResponseApi<int>>(RESTType.POST, SupportHelper.GlobalConstant.allSettings.DalleVanURL, url, selectedProducts);
            return res2res(re);
        }
    }
}
