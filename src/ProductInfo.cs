using System.Collections.Generic;

namespace Seltaria
{
	/// <summary>
	/// 캐시 상품 정보.
	/// </summary>
	public class ProductInfo
	{
		/// <summary>
		/// 상품 ID: PurchaseCashProduct에 넘기는 값.
		/// </summary>
		public string ProductID { get; private set; }
		public Dictionary<string, object> OtherInfos { get; private set; }

		internal ProductInfo(string productID, Dictionary<string, object> info)
		{
			ProductID = productID;
			OtherInfos = info;
		}
	}
}
