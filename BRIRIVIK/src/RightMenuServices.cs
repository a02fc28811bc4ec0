/*
 * Wraps the client's cloud HTTP interfaces. Each method builds a form dictionary, sends it through
 * WebHelper, and reads the reply with Json.NET into ResultClass wrappers, lists or model objects.
 * Most calls that need authorisation read the bearer token from WebSetting.LoginResultData, so a
 * login that fills that shared state must run before them. Several helpers carry most of the
 * traffic: BasePostData returns the reply's Data as JSON text that callers parse a second time,
 * BasePostData_1 reduces a reply to its Success flag, and Cloud_GetDT_JsonToList parses Data into
 * a typed object. CacheJson answers repeat requests from a local cache and refreshes that cache in
 * the background. Failures mostly come back as null, an empty string or an empty result object,
 * but not every method catches exceptions.
 */
using BRIRIVIK.Helper;
using JallaNex;
using JallaNex.Helper;
using LorriVo;
using LorriVo.Enums;
using LorriVo.OnlineDecor;
using LorriVo.standard;
using LorriVo._3DModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BRIRIVIK
{
	/// <summary>
	/// The class has no fields. Its instance methods use no instance state, so any instance behaves
	/// the same. All shared state comes from the static WebSetting and AppSettingUser settings.
	/// </summary>
	public class RightMenuServices
	{
	
		#region 用户服务 线程请求 当前的服务


		/// <summary>
		/// Sends the user name and password as a plain form with no Authorization header. A null or
		/// empty reply gives null here, while the neighbouring methods give an empty ResultClass,
		/// so callers must handle both shapes. This method does not store the returned token
		/// anywhere.
		/// </summary>
		public static ResultClass<string> Login(string name, string password)
		{
			var parameter = new Dictionary<string, string>()
			{
				{ "userName",name },
				{ "password",password }
			};
			var str = WebHelper.PostWebRequest(WebSetting.WebInterUrl + "Base_Manage/Home/SubmitClientLogin", parameter);
			if (string.IsNullOrEmpty(str))
				 return null;
		   
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}

		/// <summary>
		/// Sends the account id and the machine address with the bearer token of the current login,
		/// so WebSetting.LoginResultData must already be filled. Only an exactly empty reply is
		/// mapped to a ResultClass with default fields. Any other text goes straight to the
		/// deserialiser.
		/// </summary>
		public static ResultClass<string> SubmitCLogin(string userName, string Mac)
		{
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var data = new Dictionary<string, string>()
			{
				  { "id",userName },
					 {"mac", Mac }
			};
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Base_Manage/Home/SubmitLoginAddMac", data, parameter);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}

		/// <summary>
		/// Has the same request shape and token requirement as SubmitCLogin, but posts to the
		/// address-check endpoint. The reply's own fields carry the outcome, and an empty reply
		/// gives a ResultClass with default fields.
		/// </summary>
		public static ResultClass<string> CheckMacAddr(string id, string mac)
		{
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var data = new Dictionary<string, string>()
			{
				   {"id",id },
					 { "mac",mac }
			};
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Base_Manage/Home/CheckMacAddr", data, parameter);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}




		//发送验证码

		public static ResultClass<string> SendPhoneSerialNo(string phone)
		{
			// Uses HttpPost with no token at all, so this call does not depend on LoginResultData.
			// The same holds for the phone login, registration, password change and trial
			// registration calls below. The phone number is sent exactly as given, with no
			// formatting or validation here.
			var data = new Dictionary<string, string>()
			{
				   {"phone",phone }
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/SendPhoneSerialNo", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}

		//手机快速登录
		public static ResultClass<string> SubmitPhoneLogin(string phone, string captcha)
		{
			// Pairs the phone number with the captcha sent by SendPhoneSerialNo, so that call must
			// come first. Whether the login succeeded is decided only by the fields of the
			// returned ResultClass.
			var data = new Dictionary<string, string>()
			{
				   {"phone",phone },
				   { "captcha",captcha }
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/SubmitPhoneLogin", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}


		//检测用户名和手机号是否冲突

		public static ResultClass<string> CheckUserRe(string userName, string phone)
		{
			// Asks the server whether the user name or phone number is already taken, before a
			// registration. An empty reply gives a default ResultClass, which the caller cannot
			// tell apart from a reply with no data.
			var data = new Dictionary<string, string>()
			{
				{ "userName", userName },
				{ "phone", phone },
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/CheckUserRe", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}




		//客户端注册

		public static ResultClass<string> RegistClientUser(string username, string password, string telphone, string captcha)
		{

			// Sends all four registration fields in one form. The captcha must come from an
			// earlier SendPhoneSerialNo call for the same phone number.
			var data = new Dictionary<string, string>()
			{
				   {"username",username },
				   { "password",password }
				   ,{ "telphone",telphone },
				   { "captcha",captcha }
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/RegistUser", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}



		public static ResultClass<string> ChangeClientPwd(string phone, string newPwd, string captcha)
		{
			// Resets the password by phone number and captcha, with no current password and no
			// token. The identity check therefore rests entirely on the captcha that the server
			// issued.
			var data = new Dictionary<string, string>()
			{
				   {"phone",phone },
				   { "newPwd",newPwd }
				   ,{ "captcha",captcha },
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/ChangeClientPwd", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}



		public static ResultClass<string> BindPhoneAccount(string id, string phone, string password, string captcha)
		{
			// Links a phone number to the account with the given id, and also sends the password
			// and captcha. Like the other anonymous calls, it turns an empty reply into a default
			// ResultClass.
			var data = new Dictionary<string, string>()
			{
				  {"id",id },
				  { "phone",phone },
				  { "password",password }
				   ,{ "captcha",captcha }
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/BindPhoneAccount", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}

		/// <summary>
		/// 注册测试用户
		/// </summary>
		/// <param name="company"></param>
		/// <param name="jobid"></param>
		/// <param name="phone"></param>
		/// <param name="name"></param>
		/// <param name="captcha"></param>
		/// <returns></returns>
		public static ResultClass<string> TrialRegister(string company, string jobid, string phone, string name, string captcha, string RegionId)
		{
			// The region id is sent under the form key written in the dictionary below, so the
			// server must expect that exact key. The job id and region id would normally come from
			// JobList and RegionList.
			var data = new Dictionary<string, string>()
			{
				{"company", company },
				{"jobid", jobid },
				 { "reginid", RegionId },
				{"phone",phone },
				{"name",name },
				 { "captcha",captcha }
			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/TrialRegister", data);
			if (str == "")
				return new ResultClass<string>();
			var result = JsonConvert.DeserializeObject<ResultClass<string>>(str);
			return result;
		}

		public static ResultClass<List<JobList>> JobList()
		{
			// Posts an empty form. The job list needs no parameters and no token, and an empty
			// reply gives a ResultClass whose Data is not filled.
			var data = new Dictionary<string, string>()
			{

			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/JobList", data);
			if (str == "")
				return new ResultClass<List<JobList>>();
			return JsonConvert.DeserializeObject<ResultClass<List<JobList>>>(str);
		}

		public static ResultClass<List<JobList>> RegionList()
		{
			// Built exactly like JobList against the region endpoint, and reuses the JobList model
			// for each entry.
			var data = new Dictionary<string, string>()
			{

			};
			var str = WebHelper.HttpPost(WebSetting.WebInterUrl + "Base_Manage/Home/RegionList", data);
			if (str == "")
				return new ResultClass<List<JobList>>();
			return JsonConvert.DeserializeObject<ResultClass<List<JobList>>>(str);
		}


		/// <summary>
		/// 网上模型和收藏，根据i确定
		/// </summary>
		/// <param name="i"> 1 表示网上模型库 ，2表示客户收藏夹</param>
		/// <returns></returns>
		public static string GetClient(int i)
		{
			// ZENRORO always reads its own library, whichever value of i is passed. For every
			// other client, 1 selects the shared "zenlenor" library and any other value selects
			// the client's own.
			if (AppSettingUser.ClientName == "ZENRORO")
				return AppSettingUser.ClientName.ToLower();

			//网上模型库
			if (i == 1) return "zenlenor";
			//定制库
			return AppSettingUser.ClientName.ToLower();
		}


		/// <summary>
		/// 网上模型接口
		/// </summary>
		/// <param name="pageIndex"></param>
		/// <param name="typeid"></param>
		/// <param name="searchName"></param>
		/// <param name="code"></param>
		/// <param name="strIsAsc">0为desc 1为asc</param>
		/// <param name="strOrderBy">默认为购买人数</param>
		/// <returns></returns>
		public ModelProductList SelectPartsBase(string pageIndex, string typeid, string searchName, string code, string strIsAsc, string strOrderBy, string stId, string cId, int type = 1)
		{
			// Page index "0" is answered locally with an empty list and makes no request, so the
			// first real page is "1".
			if (pageIndex == "0")
				return new ModelProductList();

			// type picks the library through GetClient. The default of 1 selects the shared
			// library for most clients.
			string client = GetClient(type);
			var formVal = new Dictionary<string, string>();
			// Asks for 20 items per page. Changing this also changes the cache key that CacheJson
			// derives from the form.
			formVal.Add("pageSize", "20");
			formVal.Add("pageIndex", pageIndex);
			formVal.Add("tid", typeid);
			formVal.Add("Search", searchName);
			formVal.Add("OrderBy", strOrderBy);
			formVal.Add("IsAsc", strIsAsc);
			formVal.Add("rId", "");
			formVal.Add("cityId", "");
			// These fixed entries are part of the form and so part of the cache key. Two requests
			// hit the same cache entry only when every value matches.
			formVal.Add("where", " [{}]");
			formVal.Add("RoomType", "");
			formVal.Add("RoomArea", "");
			formVal.Add("sf", code);
			formVal.Add("Client", client);
			formVal.Add("RengeArea", "");
			formVal.Add("stypeId", "1");
			formVal.Add("cId", cId);
			formVal.Add("stId", stId);
			string url = WebSetting.UrlPartsBase;
			// The request is wrapped in a delegate so that CacheJson decides whether and when it
			// runs. On a cache hit it still runs in the background to refresh the cached copy.
			Func<string> _fun = () =>
			{
				return WebHelper.HttpPost(url, formVal);
			};
			// The label passed here is stored with the cache entry as its Type. CacheJson also
			// adds a UserData entry to formVal before hashing it, so the cached answer is tied to
			// the current user or serial code.
			string json = CacheJson(formVal, url, _fun, "网上模型");
			var returnResult = new ModelProductList();
			// An empty string means there was neither a cached copy nor a usable network reply. In
			// that case the empty ModelProductList made above is returned.
			if (json != "")
			{
				try
				{
					// The service wraps its JSON in a JSON string, which is decoded first. A
					// response that is not a JSON string throws, which is swallowed here and
					// leaves an empty list.
					json = JsonConvert.DeserializeObject<string>(json);
					returnResult = JsonConvert.DeserializeObject<ModelProductList>(json);
				}
				catch (Exception)
				{
				}
			}
			return returnResult;
		}

		/// <summary>
		/// 收藏已经移动到decorationweb
		/// </summary>
		/// <param name="pageIndex"></param>
		/// <param name="code"></param>
		/// <param name="typeId">解析时的类型值 -1表示全部 0表示拆单，其余值表示用户定义的收藏分类</param>
		/// <returns></returns>
		public ModelProductList SelectPartsBaseShouCang(int pageIndex, string code, string typeId = "-1")
		{
			// Reads one page of the collection, 15 items per page. The form is not cached, and
			// typeId filters by collection category as the parameter notes say.
			var formVal = new Dictionary<string, string>();
			formVal.Add("pageSize", "15");
			formVal.Add("pageIndex", pageIndex.ToString());
			formVal.Add("tid", "");
			formVal.Add("TypeId", typeId);
			formVal.Add("Search", "");
			formVal.Add("OrderBy", "");
			formVal.Add("IsAsc", "");
			formVal.Add("rId", "");
			formVal.Add("stId", "");
			formVal.Add("cityId", "");
			formVal.Add("where", " [{}]");
			formVal.Add("RoomType", "");
			formVal.Add("RoomArea", "");
			formVal.Add("sf", code);
			// "collect" set to 1 and userId "0" are sent on every request. The serial code passed
			// in code is what identifies the collection owner here.
			formVal.Add("collect", "1");
			formVal.Add("Client", "");
			formVal.Add("RengeArea", "");
			formVal.Add("stypeId", "1");
			formVal.Add("userId", "0");
			var url = WebSetting.DecorationWeb + "api/PartsBase/PostCollectProducts";
			string json;

			var returnResult = new ModelProductList();
			// The bool overload of HttpPost reports success and hands the body back through json.
			// On success the body is decoded twice, like SelectPartsBase, but with no try block,
			// so a malformed reply throws to the caller.
			if (WebHelper.HttpPost(url, formVal, out json))
			{
				json = JsonConvert.DeserializeObject<string>(json);
				returnResult = JsonConvert.DeserializeObject<ModelProductList>(json);
			}
			return returnResult;
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="id"></param>
		/// <param name="sn"></param>
		/// <param name="ischeck"></param>
		/// <returns></returns>
		public string SetShouCang(string id, string sn, bool ischeck)
		{
			// Adds the product to the collection when ischeck is true, and removes it when false.
			// Both actions are a GET with the serial number and product id in the query string.
			// The text is added to the query as is, with no URL encoding.
			var keyValuePairs = new Dictionary<string, string>();

			var url = "";
			var decoration = WebSetting.DecorationWeb;
			if (!ischeck)
			{
				url = WebSetting.DecorationWeb + "/api/PartsBase/CancleClickCollect?sn=" + sn + "&userId=0&pId=" + id;
			}
			else
			{
				url = WebSetting.DecorationWeb + "/api/PartsBase/ClickCollect?sn=" + sn + "&userId=0&pId=" + id;
			}
			string json = WebHelper.HttpGet(url);
			// A null or empty reply is reported to the caller as an empty string, with no error
			// detail.
			if (json == "" || json == null)
			{

				return "";
			}
			// The reply is a JSON string holding JSON. Removing every backslash and then the first
			// and last characters unwraps it. For example, the reply "{\"Result\":true}" with its
			// outer quotes becomes {"Result":true}. Backslashes inside the real values are removed
			// too.
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return json;
		}
		/// <summary>
		/// Differs from the other overload only when adding: it calls the custom-collect endpoint
		/// with tid, the target collection category. Removing ignores tid and uses the same cancel
		/// endpoint.
		/// </summary>
		public string SetShouCang(string id, string sn, string tid, bool ischeck)
		{
			var keyValuePairs = new Dictionary<string, string>();
			var url = "";
			var decoration = WebSetting.DecorationWeb;
			if (!ischeck)
			{
				url = WebSetting.DecorationWeb + "/api/PartsBase/CancleClickCollect?sn=" + sn + "&userId=0&pId=" + id;
			}
			else
			{
				// tid is added last in the query string, unencoded like the other values.
				url = WebSetting.DecorationWeb + "/api/PartsBase/CustomClickCollect?sn=" + sn + "&userId=0&pId=" + id + "&tid=" + tid;
			}
			string json = WebHelper.HttpGet(url);
			if (json == "" || json == null)
			{

				return "";
			}
			// Unwraps the reply in the same way as the other overload: it removes backslashes and
			// strips the outer quote characters.
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return json;
		}

		/// <summary>
		/// 批量转移收藏分类
		/// </summary>
		/// <param name="typeId"></param>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static AcitionResult BatchMoveShouCang(string typeId, string ids)
		{
			// Moves every collected item in ids into category typeId with one request. ids is
			// passed through as one string, so its list format must be whatever the endpoint
			// accepts. The owner is taken from AppSettingUser.SerialCode.
			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sf", AppSettingUser.SerialCode);
			keyValuePairs.Add("UserId", "0");
			keyValuePairs.Add("Id", ids);
			keyValuePairs.Add("tId", typeId);
			var url = WebSetting.DecorationWeb + "/api/PartsBase/MoveCollectClass";
			string json = WebHelper.HttpPost(url, keyValuePairs);
			if (json == "" || json == null)
			{

				// An empty reply becomes an AcitionResult with Result false, so callers can treat
				// it like a refusal from the server.
				return new AcitionResult() { Result = false };
			}
			// Unwraps the reply by removing backslashes and the outer quotes, as SetShouCang does,
			// then parses the inner JSON as an AcitionResult.
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<AcitionResult>(json);
		}



		/// <summary>
		/// 批量取消收藏
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		public static AcitionResult BatchDeleShouCang(string ids)
		{
			// Removes from the collection, in one request, every item in ids for the current
			// serial code. It returns Result false on an empty reply, as BatchMoveShouCang does.
			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sf", AppSettingUser.SerialCode);
			keyValuePairs.Add("UserId", "0");
			keyValuePairs.Add("Id", ids);
			var url = WebSetting.DecorationWeb + "/api/PartsBase/BatchCancleClickCollect";
			string json = WebHelper.HttpPost(url, keyValuePairs);
			if (json == "" || json == null)
			{

				return new AcitionResult() { Result = false };
			}
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<AcitionResult>(json);
		}

		/// <summary>
		/// 获得收藏夹族分类
		/// </summary>
		/// <returns></returns>
		public static List<tbl_type> GetCustomPartsTypes()
		{
			// Lists the user's collection categories for the current serial code. Failure gives an
			// empty list rather than null, but a reply that parses badly throws, because nothing
			// catches it.
			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sf", AppSettingUser.SerialCode);
			var url = WebSetting.DecorationWeb + "/api/PartsBase/CollectType";
			string json;
			var returnResult = new List<tbl_type>();
			if (WebHelper.HttpPost(url, keyValuePairs, out json))
			{
				// The first parse decodes the outer JSON string, and the second parse reads the
				// category list from the decoded text.
				json = JsonConvert.DeserializeObject<string>(json);
				returnResult = JsonConvert.DeserializeObject<List<tbl_type>>(json);
			}
			return returnResult;
		}

		/// <summary>
		/// 编辑 新增收藏分类
		/// </summary>
		/// <param name="content">此时为收藏分类名称。添加和编辑公用这个接口，新增不传等于0，编辑传ID</param>
		/// <returns></returns>
		public static AcitionResult EditOrAddCustomPartsTypes(string content, string id)
		{
			// One endpoint serves both create and edit. The id chooses the action, as the
			// parameter notes say, and content is the category name.
			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sf", AppSettingUser.SerialCode);
			keyValuePairs.Add("UserId", "0");
			keyValuePairs.Add("Id", id);
			keyValuePairs.Add("Name", content);
			var url = WebSetting.DecorationWeb + "/api/PartsBase/EditCollectType";
			string json = WebHelper.HttpPost(url, keyValuePairs);
			if (json == "" || json == null)
			{

				return new AcitionResult() { Result = false };
			}
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<AcitionResult>(json);
		}

		//删除收藏分类
		public static AcitionResult DeleteCustomPartsTypes(string id)
		{
			// Deletes the category with this id for the current serial code. It returns Result
			// false on an empty reply, and otherwise the server's parsed AcitionResult.
			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sf", AppSettingUser.SerialCode);
			keyValuePairs.Add("UserId", "0");
			keyValuePairs.Add("Id", id);
			var url = WebSetting.DecorationWeb + "/api/PartsBase/DelCollectType";
			string json = WebHelper.HttpPost(url, keyValuePairs);
			if (json == "" || json == null)
			{

				return new AcitionResult() { Result = false };
			}
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<AcitionResult>(json);
		}




		public ResultClass<string> ShareProduct(string id, string sn)
		{
			// Asks the decoration service to share a product, passing the serial number and
			// product id in an unencoded GET query. An empty reply gives a default ResultClass.
			var keyValuePairs = new Dictionary<string, string>();
			var decoration = WebSetting.DecorationWeb;
			var url = WebSetting.DecorationWeb + "/api/PartsBase/ShareProduct?sn=" + sn + "&pId=" + id;
			string json = WebHelper.HttpGet(url);
			if (json == "" || json == null)
			{

				return new ResultClass<string>();
			}
			// Unwraps the reply the same way as SetShouCang before parsing it as a ResultClass.
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<ResultClass<string>>(json);
		}



		public ResultClass<string> ShareProductCynenor(string id, string sn, string pid)
		{
			// Same call as ShareProduct, but the third argument is sent as tid in the query
			// string.
			var keyValuePairs = new Dictionary<string, string>();
			var decoration = WebSetting.DecorationWeb;
			var url = WebSetting.DecorationWeb + "/api/PartsBase/ShareProduct?sn=" + sn + "&pId=" + id + "&tid=" + pid;
			string json = WebHelper.HttpGet(url);
			if (json == "" || json == null)
			{

				return new ResultClass<string>();
			}
			json = json.Replace("\\", "");
			json = json.Substring(1, json.Length - 2);
			return JsonConvert.DeserializeObject<ResultClass<string>>(json);
		}




		/// <summary>
		/// 网上模型库
		/// </summary>
		/// <returns></returns>
		public List<PartsType> SelectPartsBasePartsType(int type = 1)
		{
			// Everything, including a failure inside GetClient or the HTTP helper, is caught, so
			// callers always get a list. On any failure that list is empty.
			var returnResult = new List<PartsType>();
			try
			{
				var url = WebSetting.UrlPartsBaseType;
				string client = GetClient(type);
				string json;
				// Failures, including a reply that is not a JSON string, are swallowed and give
				// an empty list.
				if (WebHelper.HttpGet(url + "?Client=" + client, out json))
				{
					// The category list arrives as a JSON string holding JSON, so it is decoded
					// before the PartsType list is read.
					json = JsonConvert.DeserializeObject<string>(json);
					returnResult = JsonConvert.DeserializeObject<List<PartsType>>(json);
				}
			}
			catch (Exception)
			{
			}
			return returnResult;
		}

		/// <summary>
		/// 获取产品的全部颜色
		/// </summary>
		/// <returns></returns>
		public static List<PartsBaseColor> SelectPartsBaseColor(int type = 1)
		{
			// The colour list is filtered by the library that GetClient picks for type. There is
			// no try block, so a malformed reply throws to the caller.
			var url = WebSetting.DecorationWeb + "/api/PartsBase/Color";

			string client = GetClient(type);
			var sum = url + "?Client=" + client;
			var returnResult = new List<PartsBaseColor>();

			string json;
			if (WebHelper.HttpGet(sum, out json))
			{
				// Decodes the outer JSON string, then reads the colour list from the decoded text.
				json = JsonConvert.DeserializeObject<string>(json);
				returnResult = JsonConvert.DeserializeObject<List<PartsBaseColor>>(json);
			}
			return returnResult;
		}

		/// <summary>
		/// 获取所有风格
		/// </summary>
		/// <returns></returns>
		public static List<PartsBaseStyle> SelectPartsBaseStyle(int type = 1)
		{
			// Works like SelectPartsBaseColor against the style endpoint, including the double
			// decode and the absence of a try block.
			var url = WebSetting.DecorationWeb + "/api/PartsBase/Style";

			string client = GetClient(type);
			var sum = url + "?Client=" + client;
			var returnResult = new List<PartsBaseStyle>();

			string json;
			if (WebHelper.HttpGet(sum, out json))
			{
				json = JsonConvert.DeserializeObject<string>(json);
				returnResult = JsonConvert.DeserializeObject<List<PartsBaseStyle>>(json);
			}
			return returnResult;
		}

		#endregion


		/// <summary>
		/// 用于左侧构件类型树 bigclass 构件类型:1 柜体2 抽屉3门 4板材 5五金 6配件
		/// </summary>
		/// <param name="bigclass">用于左侧构件类型树 bigclass 构件类型:1 柜体2 抽屉3门 4板材 5五金 6配件</param>
		/// <returns></returns>
		public static ResultClass<List<DZ_ProductType>> GetTreeDataList(string bigclass)
		{
			// The chosen category class travels in the form body, and the token goes in the
			// headers. Nothing is checked before parsing, so an empty reply gives whatever the
			// deserialiser returns for empty text.
			var data = new Dictionary<string, string>()
			{
				  { "bigClass",bigclass }
			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_ProductType/GetTreeDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<DZ_ProductType>>>(str);
		}



		#region 2018-05-21 简单缓存功能，缓存云接口数据
		/// <summary>
		/// 与接口配合简单的缓存 分页实 数据
		/// </summary>
		/// <param name="keyValuePairs">post参数</param>
		/// <param name="url">接口地址</param>
		/// <param name="fun">请求（同步  异步）</param>
		/// <returns>json结果</returns>
		public static string CacheJson(Dictionary<string, string> keyValuePairs, string url, Func<string> fun, string type = "")
		{
			// Before hashing, the user-identifying UserData entry is added to the caller's
			// dictionary. When ProductLibrary is 1 it holds the login id; otherwise it holds the
			// serial code. The dictionary must not already contain UserData, because Add throws on
			// a duplicate key. The entry also goes out with the request, because the fetch
			// delegate reads the same dictionary.
			if (AppSettingUser.ProductLibrary == 1)
			{
				keyValuePairs.Add("UserData", WebSetting.LoginResultData.Id);
			}
			else
			{
				keyValuePairs.Add("UserData", AppSettingUser.SerialCode);
			}

			string result = "";
			// The MD5 of the whole form, UserData included, is used both as the cache key and as
			// the stored parameter hash. Changing any single form value therefore leads to a
			// different cache entry.
			string parMd5 = LorroTor.SmartCache.GetDataMd5(keyValuePairs);
			LorroTor.Cache_Json jsonMode = LorroTor.SmartCache.Get_CacheJsonObj(parMd5, parMd5, url, type);
			// On a miss, the fetch runs on the calling thread. Only a non-empty reply is cached,
			// so a failed fetch is tried again on the next call.
			if (jsonMode == null)
			{
				result = fun();
				if (result != "")
				{
					LorroTor.Cache_Json entity = new LorroTor.Cache_Json();
					entity.JsonData = result;
					entity.Parameter_MD5 = parMd5;
					entity.PrimaryKeyID = parMd5;
					entity.WebUrl = url;
					entity.Type = type;
					LorroTor.SmartCache.Set_CacheJsonObj(entity);
				}
			}
			else
			{
				// On a hit, the cached JSON is returned at once, and a fresh fetch is started in
				// the background. A newer non-empty reply overwrites the entry for the next
				// caller. The current caller always sees the older copy.
				Action a = new Action(() =>
				{
					var data = fun();
					if (data != "")
					{
						jsonMode.JsonData = data;
						jsonMode.Parameter_MD5 = parMd5;
						jsonMode.PrimaryKeyID = parMd5;
						jsonMode.Type = type;
						LorroTor.SmartCache.Set_CacheJsonObj(jsonMode);
					}
				}
				);
				// BeginInvoke queues the refresh asynchronously and nothing waits for it. Errors
				// from the background fetch are not passed back to this caller.
				a.BeginInvoke(null, null);
				result = jsonMode.JsonData;
			}
			return result;
		}
		#endregion


		/// <summary>
		/// 获取构件列表
		/// </summary>
		/// <param name="pageIndex">页码从1开始</param>
		/// <param name="typeId">构件 类型ID Cx3d_DesignBasics/DZ_ProductType/GetTreeDataList 接口数据</param>
		/// <param name="bigclass">构件类型:1 柜体2 抽屉3门 4板材 5五金 6配件</param>
		/// <returns>构件列表</returns>
		public static ResultClass<List<DZ_Products>> GetDataList(int pageIndex, string typeId, string bigclass)
		{
			// Reads 30 items per page, newest update first. Page numbers start at 1, and the token
			// of the current login is required.
			var data = new Dictionary<string, string>()
			{
				{ "PageIndex",pageIndex.ToString() },
				{ "PageRows","30" },
				{ "SortField","UpdateTime" },
				{ "SortType","desc" },

				{ "condition","" },
				{ "keyword","" },
				{ "bigClass",bigclass },
				{ "goodsTypeId","" }, // 收费类型没用
				 { "typeId",typeId },


			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Products/GetUpOrUserDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<DZ_Products>>>(str);
		}


		#region  

		/// <summary>
		/// 通过构件ID 得到构件 构建XML数据。
		/// </summary>
		/// <param name="Id">构件ID</param>
		/// <returns>构件数据对象</returns>
		public static ResultClass<DZ_Products> GetTheDownloadData(string Id)
		{
			// Fetches the full download data for one product. There is no caching and no try
			// block, so network or parse failures reach the caller.
			var data = new Dictionary<string, string>()
			{
				{ "id",Id } ,


			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Products/GetTheDownloadData", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<DZ_Products>>(str);
		}
		/// <summary>
		/// 得到 在线构件，数据。使用接口缓存机制
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		public static DZ_Products N_GetTheDownloadData(string Id)
		{
			//通过构件 ID 得到数据
			DZ_Products pro = null;
			try
			{
				// Caches by a hash of the id plus the UserData that CacheJson adds, so a later
				// server-side change is only picked up by the background refresh. Any exception
				// gives null.
				var data = new Dictionary<string, string>()
				{
					{ "id",Id } ,
				};
				var parameter = new Dictionary<string, string>();
				parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
				var url = WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Products/GetTheDownloadData";

				Func<string> _fun = () =>
				{
					return WebHelper.PostMoths(url, data, parameter);
				};
				string js = CacheJson(data, url, _fun, "在线定制产品XML");

				// A null deserialisation result leaves pro as null. Otherwise pro becomes the Data
				// of the reply, which may itself be null.
				var result = JsonConvert.DeserializeObject<ResultClass<DZ_Products>>(js);
				if (result != null)
					pro = result.Data;
			}
			catch (Exception)
			{
			}
			return pro;
		}

		/// <summary>
		/// 得到 在线构件，数据。使用缓存机制sqlite是通过产品 Id+MD5
		/// </summary>
		/// <param name="products"></param>
		/// <returns></returns>
		public static DZ_Products N_GetTheDownloadData(DZ_Products products)
		{
			//通过构件 ID 得到数据

			string url = WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Products/GetTheDownloadData";

			string type = "在线定制产品XML";

			// flag stays true, which forces a download, unless a cached entry exists whose stored
			// hash equals the product's current MD5Code.
			bool flag = true;

			// The lookup passes the product Id as the key and its MD5Code as the hash. For
			// example, a product Id "A" cached with hash "x" and still reporting "x" is served
			// from the cache.
			var jsonMode = LorroTor.SmartCache.Get_CacheJsonObj(products.Id, products.MD5Code, url, type);
			if (jsonMode != null)
			{
				// If the product now reports hash "y" while the cache holds "x", flag stays true
				// and the XML is downloaded again.
				if (jsonMode.Parameter_MD5 == products.MD5Code)//本地 没有变化
				{
					flag = false;
				}
			}
			if (flag)
			{
				var data = new Dictionary<string, string>()
				{
					{ "id",products.Id } ,
				};
				var parameter = new Dictionary<string, string>();
				parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
				// A non-empty response is stored and replaces any older entry for this product Id.
				string jsonData = WebHelper.PostMoths(url, data, parameter);

				// The new entry is stored under the product Id with the current MD5Code, so the
				// next call with the same hash skips the download.
				var entity = new LorroTor.Cache_Json();
				entity.JsonData = jsonData;
				entity.PrimaryKeyID = products.Id;
				entity.Parameter_MD5 = products.MD5Code;
				entity.WebUrl = url;
				entity.Type = type;
				if (!string.IsNullOrEmpty(jsonData))
					LorroTor.SmartCache.Set_CacheJsonObj(entity);
				// jsonMode is replaced even when the download came back empty. In that case the
				// parse below works on empty or null JSON.
				jsonMode = entity;
			}

			// Data is read without a null check on result, so an empty reply leads to an exception
			// here rather than a null return.
			var result = JsonConvert.DeserializeObject<ResultClass<DZ_Products>>(jsonMode.JsonData);
			return result.Data;
		}
		#endregion

		#region  颜色构件

		/// <summary>
		/// 得到颜色构件 后面的二级名字（里面有个单边被誉为 实际算法是 所有的都为单边 其他的 1 双边 2 3 4）
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<DZ_ColorType>> GetColorTypeDataList(string BigClass)
		{
			// Always asks for page 1, filtered by the BigClass column through the condition and
			// keyword pair. Later pages are not requested by this method.
			var data = new Dictionary<string, string>()
			{
				   {"PageIndex","1" },
				   { "SortField","Id" },
				   { "SortType","desc" },
				    { "condition","BigClass" },
				   { "keyword",BigClass},


			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);

			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_ColorType/GetDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<DZ_ColorType>>>(str);
		}



		/// <summary>
		/// 构件列表
		/// </summary>
		/// <returns></returns>
		public static ResultClass<DZ_Color> GetColorTypeDataById(string Id)
		{
			try
			{
				// Any failure, including a missing login, gives null. A successful call returns
				// the parsed ResultClass unchanged.
				var data = new Dictionary<string, string>()
				{
					   {"id",Id  },


				};
				var parameter = new Dictionary<string, string>();
				parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);

				var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Color/GetTheData", data, parameter);
				return JsonConvert.DeserializeObject<ResultClass<DZ_Color>>(str);
			}
			catch (Exception)
			{

				return null;
			}
		}




		/// <summary>
		/// 对应设计构件料厚
		/// </summary>
		/// <returns></returns>
		public static List<Online_DZ_ColorMatThcik> DZ_ColorMatThcik()
		{
			List<Online_DZ_ColorMatThcik> list = null;
			// Passes a null form, so only the token headers are sent. A non-empty Data text is
			// parsed as a list, and an empty one leaves null.
			var str = BasePostData("Cx3d_DesignBasics/DZ_ColorMatThcik/GetDataList", null);
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<Online_DZ_ColorMatThcik>>(str);
			}
			return list;
		}


		/// <summary>
		/// 基础城市的数据
		/// </summary>
		/// <returns></returns>
		public static List<Online_DZ_ColorMatThcik> Get_HouseImage_Base_City()
		{
			List<Online_DZ_ColorMatThcik> list = null;
			// Parses the estate list into the same thickness model type used by DZ_ColorMatThcik.
			// An empty Data text gives null.
			var str = BasePostData("Cx3d_DesignBasics/SJ_Estate/GetDataList", null);
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<Online_DZ_ColorMatThcik>>(str);
			}
			return list;
		}




		/// <summary>
		/// 返回权限数据
		/// </summary>
		/// <returns></returns>
		public static List<Online_UserPermission> GetUserPermission()
		{
			List<Online_UserPermission> list = null;
			// Besides returning the permissions, this method stores them in the shared
			// WebSetting._UserPermission. Other code can then read them without another request.
			// An empty reply leaves that field unchanged.
			var str = BasePostData("Base_Manage/Base_3DPermission/GetPermissionDataList", null);
			if (str != "")
			{
				WebSetting._UserPermission = JsonConvert.DeserializeObject<List<Online_UserPermission>>(str);
				list = WebSetting._UserPermission;
			}
			return list;
		}

		/// <summary>
		/// 构件列表
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<DZ_Color>> GetColorDataList(string bigclass, string PageIndex, string typeId)
		{
			// The page index is passed through as text, and this request sets no page size.
			var data = new Dictionary<string, string>()
			{
				   {"SortField","Id" },
				   { "SortType","desc" },
				{ "PageIndex",PageIndex },
				{ "bigClass",bigclass },

				{ "keyword",""},
				{ "typeId",typeId},


			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Color/GetDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<DZ_Color>>>(str);
		}

		public static List<ColorMatThcik> GetBaseThickGuoLv(string bigclass, string colorID)
		{
			List<ColorMatThcik> list = null;
			// Posts to the same endpoint as DZ_ColorMatThcik, but filtered by class and colour id,
			// and reads a different model type. Null or empty Data gives null.
			var data = new Dictionary<string, string>()
			{
				{ "bigClass",bigclass},
				{ "colorId",colorID},
			};
			var str = BasePostData("Cx3d_DesignBasics/DZ_ColorMatThcik/GetDataList", data);
			if (!string.IsNullOrEmpty(str))
			{
				list = JsonConvert.DeserializeObject<List<ColorMatThcik>>(str);
			}
			return list;
		}

		#endregion


		#region  冷仓材质 基材

		/// <summary>
		/// 获得基材列表
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<BaseMatWeb>> GetBaseMatGetDataList(string BigClass)
		{
			// Reads only the first 10 base materials for the class, sorted by Id descending.
			var data = new Dictionary<string, string>()
			{
				{ "PageIndex","1" },
				{ "PageRows","10" },
				{ "SortField","Id" },
				{ "SortType","desc" },
				 { "bigClass", BigClass},

			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_BaseMat/GetDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<BaseMatWeb>>>(str);
		}

		#endregion

		#region  //源功能  材质库（已过时）

		/// <summary>
		/// 源功能
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<SourceFunctionType>> GetMaterialTypeDataList(string typename)
		{
			// Looks up the functions by Name, using the typename value as the keyword.
			var data = new Dictionary<string, string>()
			{
				   { "condition","Name" },
				   {"keyword", typename },

			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_SourceFunctionType/GetDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<SourceFunctionType>>>(str);
		}



		/// <summary>
		/// 获得材质省级分类 -- 材质分类
		/// </summary>
		/// <param name="bigClass">类型总分类</param>
		/// <param name="funcId">当前材质功能</param>
		/// <returns></returns>
		public static ResultClass<List<SourceMaterialType>> GetSourceMaterialTypeDataList(string bigClass, string funcId)
		{
			// An empty parentId asks for the tree from its root, filtered by function and class.
			var data = new Dictionary<string, string>()
			{
				   { "parentId","" },
				   { "funcId", funcId},
				   { "bigClass", bigClass},


			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_SourceMaterialType/GetTreeDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<SourceMaterialType>>>(str);
		}

		/// <summary>
		/// 获取材质分类下面的子类
		/// </summary>
		/// <param name="bigClass"> 类型总分类</param>
		/// <param name="funcId">在线材质的功能Id</param>
		/// <param name="typeId">父ID</param>
		/// <returns></returns>
		public static ResultClass<List<DZ_SourceMaterial>> GetSourceMaterialDataList(string bigClass, string funcId, string typeId)
		{
			// Reads up to 150 materials in a single page. Entries beyond that count are not
			// fetched.
			var data = new Dictionary<string, string>()
			{
				{ "PageIndex","1" },
				{ "PageRows","150" },
				{ "SortField","Id" },
				{ "SortType","desc" },
				{ "condition","" },//创建人
				 { "keyword","" },
				{ "typeId", typeId},
				   { "funcId", funcId},
				    { "bigClass",bigClass },

			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_SourceMaterial/GetDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<DZ_SourceMaterial>>>(str);
		}
		#endregion


		#region 工艺文件
		/// <summary>
		/// 得到工艺文件列表
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<TechnologyFile>> TechnologyFileGetDataList()
		{
			// Posts an empty form with the token. The server returns the process files that the
			// current login can see.
			var data = new Dictionary<string, string>()
			{

			};
			var parameter = new Dictionary<string, string>();
			parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_TechnologyFile/GetDownDataList", data, parameter);
			return JsonConvert.DeserializeObject<ResultClass<List<TechnologyFile>>>(str);
		}


		/// <summary>
		/// Marked obsolete with error set to true, so any call to this method fails to compile.
		/// </summary>
		[Obsolete("不再使用这个方法了", true)]
		public static void GetBomSetData_Online()
		{
			var datalist = TechnologyFileGetDataList();
			if (datalist.Data != null && datalist.Data.Count > 0)
			{
				var list = datalist.Data;
				TechnologyFile tech = list.Find(x => x.Name == "bomset");
				if (tech != null)
					AppSettingUser.BomSetString = tech.DomContent;
				TechnologyFile AiCheckRule = list.Find(x => x.Name == "免审规则");
				if (AiCheckRule != null)
					AppSettingUser.AiCheckRule = AiCheckRule.DomContent;

			}
		}

		/// <summary>
		/// 改造成用标签关联到数据 公司和软著名 （从DoorSetAndCabinet.dll 任意丢失解决方案）
		/// </summary>
		/// <returns></returns>
		public static List<Online_DoorSetModel> GetDoorSet_Online()
		{
			List<Online_DoorSetModel> list = null;
			// Uses BasePostData, so the door sets come from the Data field as JSON text. An empty
			// reply gives null.
			var str = BasePostData("Cx3d_DesignBasics/DZ_DoorSets/GetClientDataList", null);
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<Online_DoorSetModel>>(str);
			}
			return list;
		}


		/// <summary>
		/// 自动获取sn码 文件信息
		/// 
		/// 2018-04-16 IMF 作废使用
		/// </summary>
		/// <returns></returns>
		public static ResultClass<List<TechnologyFile>> GetBomSetData()
		{
			// Reads the serial code from the registry, not from AppSettingUser, and sends it with
			// the lowered client name. No token header is sent. Any failure gives null.
			var sn = RegistryHelper.RegistryGetByName("SerialCode");
			var data = new Dictionary<string, string>()
			{
				{ "sign",AppSettingUser.ClientName.ToLower() },
				{ "sn",sn }

			};
			var parameter = new Dictionary<string, string>();
			var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_TechnologyFile/GetSignList", data, parameter);
			ResultClass<List<TechnologyFile>> result = null;
			if (!string.IsNullOrEmpty(str))
			{
				try
				{
					result = JsonConvert.DeserializeObject<ResultClass<List<TechnologyFile>>>(str);
				}
				catch (Exception)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// 工艺文件 为网上表设置配置提供
		/// </summary>
		public static List<TechnologyFile> GetDownDataList()
		{
			// Returns null when Data is empty or cannot be read as a list.
			var str = BasePostData("Cx3d_DesignBasics/DZ_TechnologyFile/GetDownDataList", null);
			List<TechnologyFile> list = null;
			if (!string.IsNullOrEmpty(str))
			{
				try
				{
					list = JsonConvert.DeserializeObject<List<TechnologyFile>>(str);
				}
				catch (Exception)
				{
				}
			}
			return list;
		}

		#endregion



		#region  标题
		/// <summary>
		/// 得到标题数据
		/// </summary>
		/// <returns></returns>
		public static List<Result_TitleModel> GetTiTleData()
		{
			// Only ZENLENOR with ProductLibrary 1 uses the authorised per-account tip list. Every
			// other client, ZENRORO included, asks the anonymous endpoint for the "zenlenor"
			// tips.
			if (AppSettingUser.ClientName == "ZENLENOR" && AppSettingUser.ProductLibrary == 1)
			{
				// Asks for 1000 rows on page 1, which is meant to fetch every tip in a single
				// request.
				var data = new Dictionary<string, string>()
				{
					{ "PageIndex","1" },
					{ "PageRows","1000" },
				};
				var parameter = new Dictionary<string, string>();
				parameter.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);

				var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_News/Base_OperationTips/GetDataList", data, parameter);
				var result = JsonConvert.DeserializeObject<ResultClass<List<Result_TitleModel>>>(str);
				// Success is read without a null check, so a reply that deserialises to null
				// throws instead of giving null.
				if (result.Success)
				{
					return result.Data;
				}
				else
				{
					return null;
				}
			}
			else
			{
				// Both branches below send the same anonymous request, with a null header
				// dictionary and a fixed sign, and so give the same result.
				if (AppSettingUser.ClientName == "ZENRORO")
				{
					//特殊客户的需要增加判断
					var data = new Dictionary<string, string>()
				{
					{ "PageIndex","1" },
					{ "PageRows","1000" },
						{ "sign",  "zenlenor"},
				};

					var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_News/Base_OperationTips/BySignGetDataList", data, null);
					var result = JsonConvert.DeserializeObject<ResultClass<List<Result_TitleModel>>>(str);
					if (result.Success)
					{
						return result.Data;
					}
					else
					{
						return null;
					}
				}
				else
				{
					var data = new Dictionary<string, string>()
				{
					{ "PageIndex","1" },
					{ "PageRows","1000" },
						{ "sign",  "zenlenor"},
				};

					var str = WebHelper.PostMoths(WebSetting.WebInterUrl + "Cx3d_News/Base_OperationTips/BySignGetDataList", data, null);
					var result = JsonConvert.DeserializeObject<ResultClass<List<Result_TitleModel>>>(str);
					if (result.Success)
					{
						return result.Data;
					}
					else
					{
						return null;
					}
				}
			}
		}




		#endregion

		#region  在线构件中心功能字段，网页使用 

		/// <summary>
		/// 类型 bigClass
		/// </summary>
		/// <returns></returns>
		public static List<LorriVo.DZ_BigClass> Get_DZ_BigClass()
		{
			// Starts with an empty list, so an empty Data text gives an empty list rather than
			// null, unlike the similar methods here.
			var str = BasePostData("Cx3d_DesignBasics/DZ_BigClass/GetDataList", null);
			List<LorriVo.DZ_BigClass> list = new List<DZ_BigClass>();
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<DZ_BigClass>>(str);
			}
			return list;
		}

		/// <summary>
		/// 得到一个构件 基本数据不包括构件数据
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string Get_DZ_Product(string id)
		{
			Dictionary<string, string> jsonData = new Dictionary<string, string>();
			jsonData.Add("id", id);
			// Returns the raw Data text of one product without parsing it, and "" when the call
			// fails.
			return BasePostData("Cx3d_DesignBasics/DZ_Products/GetTheData", jsonData);
		}

		/// <summary>
		/// 组柜类型
		/// </summary>
		/// <returns></returns>
		public static List<TableType> Get_DZ_ComposeType(bool isTongYong)
		{
			string url = "Cx3d_DesignBasics/DZ_ComposeType/GetDataList";
			var jsonData = new Dictionary<string, string>();
			if (isTongYong)
			{
				// When isTongYong is set, the request is narrowed to one fixed company id.
				// Otherwise the server applies its own scope.
				jsonData.Add("companyId", "1212684255193206784");
			}
			var str = BasePostData(url, jsonData);

			List<TableType> list = null;
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<TableType>>(str);
				if (list != null)
				{
					// Every returned compose type is tagged as belonging to the custom-furniture
					// software type, so later code can tell it apart.
					list.ForEach(x => x.softtype = E_SoftWareType.定制家);
				}
			}
			return list;
		}

		/// <summary>
		/// 组柜列表
		/// </summary>
		/// <returns></returns>
		public static List<TableCompose> Get_DZ_Compose(string typeId, string companyId)
		{
			string url = "Cx3d_DesignBasics/DZ_Compose/GetDataListForSearch";
			var jsonData = new Dictionary<string, string>();
			// Filters by TypeId through the condition and keyword pair, and passes the company id
			// as given. It tags the results the same way as Get_DZ_ComposeType.
			jsonData.Add("condition", "TypeId");
			jsonData.Add("keyword", typeId);
			jsonData.Add("companyId", companyId);
			var str = BasePostData(url, jsonData);

			List<TableCompose> list = null;
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<TableCompose>>(str);
				if (list != null)
				{
					list.ForEach(x => x.softtype = E_SoftWareType.定制家);
				}
			}
			return list;
		}


		/// <summary>
		/// 更新构件状态
		/// </summary>
		/// <returns></returns>
		public static bool Up_DZ_State(string id, bool status)
		{
			string url = "Cx3d_DesignBasics/DZ_Products/UpdateStatus";
			var jsonData = new Dictionary<string, string>();
			jsonData.Add("id", id);
			// bool.ToString gives "True" or "False", which is the exact text the server receives.
			jsonData.Add("status", status.ToString());
			return BasePostData_1(url, jsonData);
		}


		/// <summary>
		/// 删除构件
		/// </summary>
		/// <returns></returns>
		public static bool Del_DZ_(string id)
		{
			string url = "Cx3d_DesignBasics/DZ_Products/DeleteData";
			var jsonData = new Dictionary<string, string>();
			// The single id is sent under the key ids. The result is true only when the server
			// reports Success.
			jsonData.Add("ids", id);
			return BasePostData_1(url, jsonData);
		}


		/// <summary>
		/// 功能类型接口
		/// </summary>
		/// <returns></returns>
		public static List<DZ_BigClass> Get_DZ_FuncType()
		{
			// Parses function types into the DZ_BigClass model. An empty Data text gives null.
			var str = BasePostData("Cx3d_DesignBasics/DZ_FuncType/GetDataList", null);
			List<DZ_BigClass> list = null;
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<DZ_BigClass>>(str);
			}
			return list;
		}

		/// <summary>
		/// 节点类型接口
		/// </summary>
		/// <returns></returns>
		public static List<DZ_BigClass> DZ_NodeType()
		{
			// Parses node types into the same DZ_BigClass model as Get_DZ_FuncType.
			var str = BasePostData("Cx3d_DesignBasics/DZ_NodeType/GetDataList", null);
			List<DZ_BigClass> list = null;
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<DZ_BigClass>>(str);
			}
			return list;
		}

		/// <summary>
		/// 公司授权功能接口
		/// </summary>
		/// <returns></returns>
		public static List<Base_CompanyAction> GetWebFuncLimit(string companyId)
		{
			// Returns the actions granted to the given company, or null when Data is empty.
			string url = "Base_Manage/Base_CompanyAction/GetDataList";
			Dictionary<string, string> jsonData = new Dictionary<string, string>();
			jsonData.Add("companyId", companyId);
			var str = BasePostData(url, jsonData);
			List<Base_CompanyAction> list = null;
			if (str != "")
			{
				list = JsonConvert.DeserializeObject<List<Base_CompanyAction>>(str);
			}
			return list;
		}






		/// <summary>
		/// 产品库封装
		/// </summary>
		/// <param name="bigClass"></param>
		/// <returns></returns>
		public static ResultClass<List<DZ_ProductType>> Get_DZ_ProductType(string bigClass)
		{
			// Passes straight through to GetTreeDataList for the given class.
			return GetTreeDataList(bigClass);
		}
		/// <summary>
		/// 保存产品的xml文件
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static UpFileResult Up_XMLFile(string path)
		{
			// The XML upload and the image upload share one endpoint and differ only in the
			// content type sent.
			return BasePostFile("Base_Manage/Upload/UploadProductDesign", path, "text/xml");
		}

		/// <summary>
		///  保存产品的图片文件
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static UpFileResult Up_ImageFile(string path)
		{
			return BasePostFile("Base_Manage/Upload/UploadProductDesign", path, "image/jpeg");
		}

		/// <summary>
		/// Uploads one file with the bearer token. A reply that cannot be parsed leaves null, so
		/// null means either a failed upload or an unreadable answer.
		/// </summary>
		public static UpFileResult BasePostFile(string url, string filePath, string fileType)
		{
			UpFileResult upFileResult = null;
			var wobUrl = WebSetting.WebInterUrl + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			string jsonResult = WebHelper.HttpPostFile(wobUrl, headerDic, filePath, fileType);
			try
			{
				upFileResult = JsonConvert.DeserializeObject<UpFileResult>(jsonResult);
			}
			catch (Exception)
			{
				//json对象赋值时 返回错误结果
			}
			return upFileResult;
		}


		/// <summary>
		/// 通过 JSON模型保存
		/// </summary>
		/// <param name="url"></param>
		/// <param name="jsonDT"></param>
		/// <returns></returns>
		public static ResultClass<object> BasePostJsonData(string url, string jsonDT)
		{
			// Sends a ready-made JSON body instead of a form. The result is null when the reply
			// does not parse.
			ResultClass<object> racl = null;
			var wobUrl = WebSetting.WebInterUrl + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			string jsonResult = WebHelper.HttpPostJsonDT(wobUrl, jsonDT, headerDic);
			try
			{
				racl = JsonConvert.DeserializeObject<ResultClass<object>>(jsonResult);
			}
			catch (Exception)
			{
				//json对象赋值时 返回错误结果
			}
			return racl;
		}

		#endregion

		#region  python 接口 的开发自动登录 UserNameApiController

		/// <summary>
		/// 用于自动登录
		/// </summary>
		/// <param name="sign"></param>
		/// <param name="serialcode"></param>
		/// <param name="authorcode"></param>
		/// <returns></returns>
		public static ResultClass<object> AuToLogIn(string sign, string serialcode, string authorcode)
		{
			// The sign is lower-cased before sending. No token is used, because this call happens
			// before a login exists.
			ResultClass<object> racl = null;
			var wobUrl = WebSetting.WebInterUrl + "Base_Manage/SoftwareUser/SubmitLogIn";

			var keyValuePairs = new Dictionary<string, string>();
			keyValuePairs.Add("sign", sign.ToLower());
			keyValuePairs.Add("serialcode", serialcode);
			keyValuePairs.Add("authorcode", authorcode);
			var str = WebHelper.PostMoths(wobUrl, keyValuePairs, null);
			try
			{
				racl = JsonConvert.DeserializeObject<ResultClass<object>>(str);
			}
			catch (Exception)
			{
				//json对象赋值时 返回错误结果
			}
			return racl;
		}

		#endregion


		//分割 线   有三个以下的 调用者
		#region  桥接的云端接口，当前架构设计时考虑解耦【调用者】------------------------

		/// <summary>
		/// 云端接口，先方便调用解耦 2019-11-08
		/// </summary>
		/// <param name="url"></param>
		/// <param name="keyValuePairs"></param>
		/// <returns></returns>
		public static string BasePostData_Test(string url, Dictionary<string, string> keyValuePairs)
		{
			// Mirrors BasePostData, but posts to a host written into the code instead of
			// WebSetting.WebInterUrl.
			string typeStr = "";
			var wobUrl = "http://192.168.0.121/" + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			if (WebSetting.LoginResultData != null)
			{
				headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			}
			var str = WebHelper.PostMoths(wobUrl, keyValuePairs, headerDic);
			try
			{
				ResultClass<object> rs = JsonConvert.DeserializeObject<ResultClass<object>>(str);
				if (rs != null)
				{
					if (rs.Data != null)
					{
						typeStr = rs.Data.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
			return typeStr;
		}

		/// <summary>
		/// 云端接口，先方便调用解耦 2019-11-08
		/// </summary>
		/// <param name="url"></param>
		/// <param name="keyValuePairs"></param>
		/// <returns></returns>
		public static string BasePostData(string url, Dictionary<string, string> keyValuePairs)
		{
			// The token header is added only when LoginResultData exists, so anonymous calls still
			// go out. A null form is passed through to WebHelper as is.
			string typeStr = "";
			var wobUrl = WebSetting.WebInterUrl + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			if (WebSetting.LoginResultData != null)
			{
				headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			}
			var str = WebHelper.PostMoths(wobUrl, keyValuePairs, headerDic);
			try
			{
				// Data is read as a plain object, so Json.NET keeps it as a JToken. Its ToString
				// gives the JSON text that callers then parse into their own types.
				ResultClass<object> rs = JsonConvert.DeserializeObject<ResultClass<object>>(str);
				if (rs != null)
				{
					if (rs.Data != null)
					{
						// A missing reply, a parse error or a null Data field all give "". Callers
						// check for "" to tell failure from data.
						typeStr = rs.Data.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
			return typeStr;
		}





		/// <summary>
		/// JSON对象返回值
		/// </summary>
		/// <param name="url"></param>
		/// <param name="keyValuePairs"></param>
		/// <returns></returns>
		public static ResultClass<object> BasePostData_Ajax(string url, Dictionary<string, string> keyValuePairs)
		{
			// Returns the whole parsed reply, so callers can read Success and the message. It
			// returns null when parsing fails, and requires a current login.
			ResultClass<object> racl = null;
			var wobUrl = WebSetting.WebInterUrl + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(wobUrl, keyValuePairs, headerDic);
			try
			{
				racl = JsonConvert.DeserializeObject<ResultClass<object>>(str);
			}
			catch (Exception)
			{
				//json对象赋值时 返回错误结果
			}
			return racl;
		}

		/// <summary>
		/// 云端接口，先方便调用解耦 2019-11-08 【删除接口的调用 返回bool 值状态】
		/// </summary>
		/// <param name="url"></param>
		/// <param name="keyValuePairs"></param>
		/// <returns></returns>
		public static bool BasePostData_1(string url, Dictionary<string, string> keyValuePairs)
		{
			// Reduces the reply to a single flag: true only when it parses and Success is set. Any
			// failure, including a parse error, gives false.
			bool flag = false;
			var wobUrl = WebSetting.WebInterUrl + url;
			Dictionary<string, string> headerDic = new Dictionary<string, string>();
			headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
			var str = WebHelper.PostMoths(wobUrl, keyValuePairs, headerDic);
			try
			{
				ResultClass<object> sconj = JsonConvert.DeserializeObject<ResultClass<object>>(str);
				if (sconj != null)
				{
					if (sconj.Success)
					{
						flag = true;
					}
				}
			}
			catch (Exception)
			{
				flag = false;
			}
			return flag;
		}
		#endregion

		#region  构件详细界面接口

		/// <summary>
		/// 2018-07-16 修改构件
		/// </summary>
		/// <returns></returns>
		public static ResultClass<object> Up_DZ_Products(LorriVo.OnlineDecor.ShareModel.Up_DZ_Products model)
		{
			//保存的对象类型


			string url = "Cx3d_DesignBasics/DZ_Products/SaveData";
			// The whole model is serialised with default Json.NET settings and posted as the JSON
			// body.
			string SetData = Newtonsoft.Json.JsonConvert.SerializeObject(model);

			return BasePostJsonData(url, SetData);
		}
		#endregion





		//进入 报价算法经算量接口
		#region  构建 材料 计算 准备数据 BOM 导出  2018-05-14

		/// <summary>
		/// 获取构件的生产制造成本
		/// </summary>
		/// <returns></returns>
		public static string Get_CalculateBomData(Dictionary<string, string> post)
		{
			// Returns the calculation's Data as JSON text, or "" on failure, as BasePostData does.
			return BasePostData("Cx3d_CloudReport/P_ProductPrice/CalculateBomData", post);
		}
		#endregion

		//根据功能  功能类型Id   历史版本通过标签获取sn获取 arryId
		#region  整体风格 小方法功能

		/// <summary>
		/// 网上整体风格获取 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="typeId">整体风格类型</param>
		/// <param name="bigclassId">整体风格类型 bigclassId 柜体、阳台、酒柜、书柜3d木工</param>
		/// <returns></returns>
		public static List<DZ_OverAllStyle> DZ_OverAllStyle_GetDataList(string name, string typeId, string bigclassId, bool isTongYong)
		{
			// The name, type and class id filters are always sent. When isTongYong is set, they
			// are narrowed to the fixed company id.
			var obj = new Dictionary<string, string>()
			{
				{"typeId",typeId },
				{"bigclassId",bigclassId}	,
				{"name",name}	,
			};
			if (isTongYong)
			{
				obj.Add("companyId", "1212684255193206784");
			}
			return Cloud_GetDT_JsonToList<List<DZ_OverAllStyle>>(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_OverAllStyle/GetDataList_3DClientByCId", obj);
		}


		public static List<DZ_ProductsWebPath> DZ_Products_GetProductWebPath(List<string> ids)
		{
			// The ids are joined with commas inside brackets, without quotes. For example, ids
			// "12" and "34" give [12,34].
			var puts = "[" + string.Join(",", ids) + "]";
			var pots = new Dictionary<string, string>()
			{
				{"ids",puts },
			};
			return Cloud_GetDT_JsonToList<List<DZ_ProductsWebPath>>(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_Products/GetProductWebPath", pots);
		}

		/// <summary>
		/// 网上整体风格类型库
		/// </summary>
		/// <returns></returns>
		public static List<DZ_OverAllStyleType> DZ_OverAllStyle_DZ_OverAllStyleType(bool isTongYong)
		{
			// With isTongYong the style types are narrowed to the fixed company id. Otherwise an
			// empty form is posted.
			var url = WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_OverAllStyleType/GetDataListByCId";
			var obj = new Dictionary<string, string>();
			if (isTongYong)
			{
				obj.Add("companyId", "1212684255193206784");
			}
			return Cloud_GetDT_JsonToList<List<DZ_OverAllStyleType>>(url, obj);
		}

		/// <summary>
		/// 整体风格的获取
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static DZ_OverAllStyle DZ_OverAllStyle_GetTheDataAndXmlData(string id, bool isTongYong)
		{
			// Reads one style with its XML by id. It shares the default-object fallback of
			// Cloud_GetDT_JsonToList.
			var obj = new Dictionary<string, string>()
			{
				{"id",id},
			};
			if (isTongYong)
			{
				obj.Add("companyId", "1212684255193206784");
			}
			return Cloud_GetDT_JsonToList<DZ_OverAllStyle>(WebSetting.WebInterUrl + "Cx3d_DesignBasics/DZ_OverAllStyle/GetTheDataAndXmlData", obj);
		}


		/// <summary>
		/// POST 提取数据接口
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="url"></param>
		/// <param name="keyval"></param>
		/// <returns></returns>
		public static T Cloud_GetDT_JsonToList<T>(string url, Dictionary<string, string> keyval) where T : new()
		{
			// Starts from a new T, so a missing token, an empty reply or an exception all give an
			// empty object instead of null.
			T __data = new T();
			try
			{
				// No request is sent without a login token, and the default object is returned.
				if (WebSetting.LoginResultData != null && WebSetting.LoginResultData.Token != null)
				{
					Dictionary<string, string> headerDic = new Dictionary<string, string>();
					headerDic.Add("Authorization", "Bearer " + WebSetting.LoginResultData.Token);
					var str = WebHelper.PostMoths(url, keyval, headerDic);
					if (str != "")
					{
						var jo = JsonConvert.DeserializeObject<ResultClass<T>>(str);
						if (jo != null)
						{
							// If the reply parses but its Data is null, the default object is
							// replaced with null, so callers can still receive null.
							__data = jo.Data;
						}
					}
				}
			}
			catch (Exception)
			{

			}
			return __data;
		}
		#endregion

	}
}
