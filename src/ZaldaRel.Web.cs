/*
 * Serves seven record kinds to the web in three layers: type, units, exchange rate, company,
 * shipment, customer define and parts. Page controllers in the Pages namespace answer browser
 * routes by returning a fixed Razor view. Endpoint classes in the Endpoints namespace answer
 * service routes and pass each request to the repository of the same name. Each repository creates
 * a new generic Serenity request handler for its row type on every call, so nothing is shared
 * between requests. Page and endpoint classes share names but live in different namespaces with
 * different route prefixes, so a URL picks between them.
 */
using Serenity.Data;
using Serenity.Services;
using Serenity.Web;
using System.Data;
using System.Web.Mvc;

namespace ZaldaRel.PartsVendors.Pages {

	/// <summary>
	/// With the default action value, a bare "PartsVendors/Settings/Type" URL runs Index.
	/// PageAuthorize takes the required permission from TypeRow, so the page and the Type endpoint
	/// are gated by the same row type.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/Type"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.TypeRow))]
	public class TypeController : Controller
	{
		/// <summary>
		/// The view is named by an application-rooted path, so the usual lookup by controller and
		/// action name is skipped. Moving or renaming the .cshtml file means changing this string.
		/// </summary>
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/Type/TypeIndex.cshtml");
		}
	}
	
	/// <summary>
	/// Same shape as the type page. The route prefix, the permission row and the view folder all
	/// say Units and have to change together.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/Units"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.UnitsRow))]
	public class UnitsController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/Units/UnitsIndex.cshtml");
		}
	}
	
	/// <summary>
	/// The exchange rate page follows the same pattern, gated by ExchangeRateRow rather than by any
	/// shared settings permission.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/ExchangeRate"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.ExchangeRateRow))]
	public class ExchangeRateController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/ExchangeRate/ExchangeRateIndex.cshtml");
		}
	}
	
	/// <summary>
	/// Company page. The route segment, permission row and view folder all use the same name, which
	/// keeps URL, access and view in step.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/Company"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.CompanyRow))]
	public class CompanyController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/Company/CompanyIndex.cshtml");
		}
	}
	
	/// <summary>
	/// Shipment page, with the same default-to-Index routing and row-based page permission as its
	/// siblings.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/Shipment"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.ShipmentRow))]
	public class ShipmentController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/Shipment/ShipmentIndex.cshtml");
		}
	}
	
	/// <summary>
	/// PageAuthorize is on the class, so it covers both actions: ShowUserFields needs the same
	/// CustomerDefineRow permission as Index.
	/// </summary>
	[RoutePrefix("PartsVendors/Settings/CustomerDefine"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.CustomerDefineRow))]
	public class CustomerDefineController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Settings/CustomerDefine/CustomerDefineIndex.cshtml");
		}

		/// <summary>
		/// The route template takes the action from the URL, so this action is reached at
		/// "PartsVendors/Settings/CustomerDefine/ShowUserFields". It takes no parameters and
		/// renders a second view from the same folder as Index.
		/// </summary>
		public ActionResult ShowUserFields()
		{
			return View("~/Modules/PartsVendors/Settings/CustomerDefine/UserFieldsIndex.cshtml");
		}
	}
	
	/// <summary>
	/// Unlike the settings pages, this prefix sits directly under PartsVendors, and the view path
	/// mirrors that layout.
	/// </summary>
	[RoutePrefix("PartsVendors/Parts"), Route("{action=index}")]
	[PageAuthorize(typeof(Entities.PartsRow))]
	public class PartsController : Controller
	{
		public ActionResult Index()
		{
			return View("~/Modules/PartsVendors/Parts/PartsIndex.cshtml");
		}
	}
}
namespace ZaldaRel.PartsVendors.Endpoints {

	#region TypeController

	/// <summary>
	/// Service routes have no default action, so the URL must name one;
	/// "Services/PartsVendors/Type/List" reaches List, for example. ConnectionKey selects the
	/// database connection declared for TypeRow. ServiceAuthorize applies a permission taken from
	/// TypeRow to every action here, before any per-method check.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/Type"), Route("{action}")]
	[ConnectionKey(typeof(Entities.TypeRow)), ServiceAuthorize(typeof(Entities.TypeRow))]
	public class TypeController : ServiceEndpoint
	{
		/// <summary>
		/// Write actions accept only POST and also require the create permission of TypeRow. The
		/// unit of work is supplied by the endpoint infrastructure, and the handler's writes go
		/// through it.
		/// </summary>
		[HttpPost, AuthorizeCreate(typeof(Entities.TypeRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.TypeRow> request)
		{
			return new Repositories.TypeRepository().Create(uow, request);
		}

		/// <summary>
		/// Same route shape as Create; only the required permission and the request type given to
		/// the repository differ.
		/// </summary>
		[HttpPost, AuthorizeUpdate(typeof(Entities.TypeRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.TypeRow> request)
		{
			return new Repositories.TypeRepository().Update(uow, request);
		}

		/// <summary>
		/// DeleteRequest is not generic, so the row type comes only from the repository chosen
		/// here. The call is also gated by the delete permission.
		/// </summary>
		[HttpPost, AuthorizeDelete(typeof(Entities.TypeRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.TypeRepository().Delete(uow, request);
		}

		/// <summary>
		/// Reads have no HttpPost and no per-method permission attribute, so only the class-level
		/// ServiceAuthorize guards them. They take a plain connection instead of a unit of work
		/// because nothing is written.
		/// </summary>
		public RetrieveResponse<Entities.TypeRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.TypeRepository().Retrieve(connection, request);
		}

		/// <summary>
		/// The ListRequest, with whatever paging, sorting and filtering it carries, goes to the
		/// repository unchanged, and its response comes back as is.
		/// </summary>
		public ListResponse<Entities.TypeRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.TypeRepository().List(connection, request);
		}
	}

	#endregion

	#region UnitsController

	/// <summary>
	/// Mirrors the type endpoint for UnitsRow. Connection, class-level permission and per-method
	/// write permissions are all taken from that one row type.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/Units"), Route("{action}")]
	[ConnectionKey(typeof(Entities.UnitsRow)), ServiceAuthorize(typeof(Entities.UnitsRow))]
	public class UnitsController : ServiceEndpoint
	{
		/// <summary>
		/// POST-only create for units, gated by the create permission of UnitsRow on top of the
		/// class-level check.
		/// </summary>
		[HttpPost, AuthorizeCreate(typeof(Entities.UnitsRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.UnitsRow> request)
		{
			return new Repositories.UnitsRepository().Create(uow, request);
		}

		[HttpPost, AuthorizeUpdate(typeof(Entities.UnitsRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.UnitsRow> request)
		{
			return new Repositories.UnitsRepository().Update(uow, request);
		}

		[HttpPost, AuthorizeDelete(typeof(Entities.UnitsRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.UnitsRepository().Delete(uow, request);
		}

		/// <summary>
		/// Unit reads, guarded only by the class-level permission.
		/// </summary>
		public RetrieveResponse<Entities.UnitsRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.UnitsRepository().Retrieve(connection, request);
		}

		public ListResponse<Entities.UnitsRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.UnitsRepository().List(connection, request);
		}
	}

	#endregion

	#region ExchangeRateController

	/// <summary>
	/// Exchange rate endpoint. Its create, update and delete actions each check their own
	/// permission of ExchangeRateRow, while reads rely on the class attribute.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/ExchangeRate"), Route("{action}")]
	[ConnectionKey(typeof(Entities.ExchangeRateRow)), ServiceAuthorize(typeof(Entities.ExchangeRateRow))]
	public class ExchangeRateController : ServiceEndpoint
	{
		[HttpPost, AuthorizeCreate(typeof(Entities.ExchangeRateRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.ExchangeRateRow> request)
		{
			return new Repositories.ExchangeRateRepository().Create(uow, request);
		}

		/// <summary>
		/// An update goes through the same repository save path as a create; only the permission
		/// checked here and the request type given to the repository differ.
		/// </summary>
		[HttpPost, AuthorizeUpdate(typeof(Entities.ExchangeRateRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.ExchangeRateRow> request)
		{
			return new Repositories.ExchangeRateRepository().Update(uow, request);
		}

		[HttpPost, AuthorizeDelete(typeof(Entities.ExchangeRateRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.ExchangeRateRepository().Delete(uow, request);
		}

		public RetrieveResponse<Entities.ExchangeRateRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.ExchangeRateRepository().Retrieve(connection, request);
		}

		public ListResponse<Entities.ExchangeRateRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.ExchangeRateRepository().List(connection, request);
		}
	}

	#endregion

	#region CompanyController

	/// <summary>
	/// Company endpoint, bound to CompanyRow for connection selection and authorization.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/Company"), Route("{action}")]
	[ConnectionKey(typeof(Entities.CompanyRow)), ServiceAuthorize(typeof(Entities.CompanyRow))]
	public class CompanyController : ServiceEndpoint
	{
		[HttpPost, AuthorizeCreate(typeof(Entities.CompanyRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.CompanyRow> request)
		{
			return new Repositories.CompanyRepository().Create(uow, request);
		}

		[HttpPost, AuthorizeUpdate(typeof(Entities.CompanyRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.CompanyRow> request)
		{
			return new Repositories.CompanyRepository().Update(uow, request);
		}

		/// <summary>
		/// Company deletes need POST and the delete permission, and they run inside the supplied
		/// unit of work.
		/// </summary>
		[HttpPost, AuthorizeDelete(typeof(Entities.CompanyRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.CompanyRepository().Delete(uow, request);
		}

		public RetrieveResponse<Entities.CompanyRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.CompanyRepository().Retrieve(connection, request);
		}

		public ListResponse<Entities.CompanyRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.CompanyRepository().List(connection, request);
		}
	}

	#endregion

	#region ShipmentController

	/// <summary>
	/// Shipment endpoint. Its five actions match the repository's five methods one to one.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/Shipment"), Route("{action}")]
	[ConnectionKey(typeof(Entities.ShipmentRow)), ServiceAuthorize(typeof(Entities.ShipmentRow))]
	public class ShipmentController : ServiceEndpoint
	{
		[HttpPost, AuthorizeCreate(typeof(Entities.ShipmentRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.ShipmentRow> request)
		{
			return new Repositories.ShipmentRepository().Create(uow, request);
		}

		[HttpPost, AuthorizeUpdate(typeof(Entities.ShipmentRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.ShipmentRow> request)
		{
			return new Repositories.ShipmentRepository().Update(uow, request);
		}

		[HttpPost, AuthorizeDelete(typeof(Entities.ShipmentRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.ShipmentRepository().Delete(uow, request);
		}

		/// <summary>
		/// Returns a single shipment row wrapped in a RetrieveResponse, produced entirely by the
		/// repository.
		/// </summary>
		public RetrieveResponse<Entities.ShipmentRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.ShipmentRepository().Retrieve(connection, request);
		}

		public ListResponse<Entities.ShipmentRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.ShipmentRepository().List(connection, request);
		}
	}

	#endregion

	#region CustomerDefineController

	/// <summary>
	/// Only the five standard actions appear here. The extra page action ShowUserFields has no
	/// service counterpart in this class.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/CustomerDefine"), Route("{action}")]
	[ConnectionKey(typeof(Entities.CustomerDefineRow)), ServiceAuthorize(typeof(Entities.CustomerDefineRow))]
	public class CustomerDefineController : ServiceEndpoint
	{
		[HttpPost, AuthorizeCreate(typeof(Entities.CustomerDefineRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.CustomerDefineRow> request)
		{
			return new Repositories.CustomerDefineRepository().Create(uow, request);
		}

		[HttpPost, AuthorizeUpdate(typeof(Entities.CustomerDefineRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.CustomerDefineRow> request)
		{
			return new Repositories.CustomerDefineRepository().Update(uow, request);
		}

		[HttpPost, AuthorizeDelete(typeof(Entities.CustomerDefineRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.CustomerDefineRepository().Delete(uow, request);
		}

		public RetrieveResponse<Entities.CustomerDefineRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.CustomerDefineRepository().Retrieve(connection, request);
		}

		/// <summary>
		/// Customer define listing, passed through unchanged like the other List actions.
		/// </summary>
		public ListResponse<Entities.CustomerDefineRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.CustomerDefineRepository().List(connection, request);
		}
	}

	#endregion

	#region PartsController

	/// <summary>
	/// Parts endpoint. Its service prefix matches the other endpoints, even though the Parts page
	/// route is not under Settings.
	/// </summary>
	[RoutePrefix("Services/PartsVendors/Parts"), Route("{action}")]
	[ConnectionKey(typeof(Entities.PartsRow)), ServiceAuthorize(typeof(Entities.PartsRow))]
	public class PartsController : ServiceEndpoint
	{
		[HttpPost, AuthorizeCreate(typeof(Entities.PartsRow))]
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.PartsRow> request)
		{
			return new Repositories.PartsRepository().Create(uow, request);
		}

		[HttpPost, AuthorizeUpdate(typeof(Entities.PartsRow))]
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.PartsRow> request)
		{
			return new Repositories.PartsRepository().Update(uow, request);
		}

		[HttpPost, AuthorizeDelete(typeof(Entities.PartsRow))]
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new Repositories.PartsRepository().Delete(uow, request);
		}

		public RetrieveResponse<Entities.PartsRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new Repositories.PartsRepository().Retrieve(connection, request);
		}

		/// <summary>
		/// Parts listing; any filtering or paging in the request is applied by the handler, not
		/// here.
		/// </summary>
		public ListResponse<Entities.PartsRow> List(IDbConnection connection, ListRequest request)
		{
			return new Repositories.PartsRepository().List(connection, request);
		}
	}

	#endregion
}
namespace ZaldaRel.PartsVendors.Repositories {

	#region TypeRepository

	/// <summary>
	/// Thin facade over Serenity handlers. Each public method creates a new nested handler, calls
	/// Process and returns the response directly, so calls share no instance state.
	/// </summary>
	public class TypeRepository
	{
		private static Entities.TypeRow.RowFields fld { get { return Entities.TypeRow.Fields; } }

		/// <summary>
		/// Create and Update use the same handler class. The SaveRequestType argument tells Process
		/// whether to insert a new row or change an existing one.
		/// </summary>
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.TypeRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.TypeRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		/// <summary>
		/// Delete runs inside the caller's unit of work, so it commits or rolls back together with
		/// any other work in that unit.
		/// </summary>
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		/// <summary>
		/// Reads take the caller's open connection and return a typed response for TypeRow.
		/// </summary>
		public RetrieveResponse<Entities.TypeRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		public ListResponse<Entities.TypeRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// The four nested classes add nothing to their generic bases, so validation, SQL building
		/// and response shaping all come from those bases. Overriding members in these private
		/// subclasses is how TypeRow could get its own behaviour without touching the endpoints.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.TypeRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.TypeRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.TypeRow> {}
		private class MyListHandler : ListRequestHandler<Entities.TypeRow> {}
	}

	#endregion

	#region UnitsRepository

	/// <summary>
	/// Units repository, built the same way as the type repository with UnitsRow as the type
	/// argument.
	/// </summary>
	public class UnitsRepository
	{
		private static Entities.UnitsRow.RowFields fld { get { return Entities.UnitsRow.Fields; } }

		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.UnitsRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		/// <summary>
		/// Uses the same handler as Create; SaveRequestType.Update makes Process treat the request
		/// as a change to an existing row.
		/// </summary>
		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.UnitsRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		public RetrieveResponse<Entities.UnitsRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		public ListResponse<Entities.UnitsRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// Empty subclasses, so all unit handling comes from the generic Serenity bases.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.UnitsRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.UnitsRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.UnitsRow> {}
		private class MyListHandler : ListRequestHandler<Entities.UnitsRow> {}
	}

	#endregion

	#region ExchangeRateRepository

	/// <summary>
	/// Exchange rate repository. It is called only by the exchange rate endpoint, which has already
	/// checked permissions.
	/// </summary>
	public class ExchangeRateRepository
	{
		private static Entities.ExchangeRateRow.RowFields fld { get { return Entities.ExchangeRateRow.Fields; } }

		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.ExchangeRateRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.ExchangeRateRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		/// <summary>
		/// Single-record read for exchange rates, using the connection given by the endpoint.
		/// </summary>
		public RetrieveResponse<Entities.ExchangeRateRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		public ListResponse<Entities.ExchangeRateRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// These private handler subclasses are the hook point for any rules specific to exchange
		/// rates; as written, they inherit everything.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.ExchangeRateRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.ExchangeRateRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.ExchangeRateRow> {}
		private class MyListHandler : ListRequestHandler<Entities.ExchangeRateRow> {}
	}

	#endregion

	#region CompanyRepository

	/// <summary>
	/// Company repository, with the same per-call handler creation and pass-through results.
	/// </summary>
	public class CompanyRepository
	{
		private static Entities.CompanyRow.RowFields fld { get { return Entities.CompanyRow.Fields; } }

		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.CompanyRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.CompanyRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		/// <summary>
		/// Company deletes use the caller's unit of work, as the other deletes do.
		/// </summary>
		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		public RetrieveResponse<Entities.CompanyRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		public ListResponse<Entities.CompanyRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// Inherit everything from the generic handlers typed to CompanyRow.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.CompanyRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.CompanyRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.CompanyRow> {}
		private class MyListHandler : ListRequestHandler<Entities.CompanyRow> {}
	}

	#endregion

	#region ShipmentRepository

	/// <summary>
	/// Shipment repository, with the same five operations, each delegated to a new handler.
	/// </summary>
	public class ShipmentRepository
	{
		private static Entities.ShipmentRow.RowFields fld { get { return Entities.ShipmentRow.Fields; } }

		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.ShipmentRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.ShipmentRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		public RetrieveResponse<Entities.ShipmentRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		/// <summary>
		/// Shipment listing; the ListRequest reaches the handler exactly as the endpoint received
		/// it.
		/// </summary>
		public ListResponse<Entities.ShipmentRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// Empty shipment handlers; their behaviour is entirely that of the Serenity bases for
		/// ShipmentRow.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.ShipmentRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.ShipmentRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.ShipmentRow> {}
		private class MyListHandler : ListRequestHandler<Entities.ShipmentRow> {}
	}

	#endregion

	#region CustomerDefineRepository

	/// <summary>
	/// Customer define repository, serving only the five standard operations.
	/// </summary>
	public class CustomerDefineRepository
	{
		private static Entities.CustomerDefineRow.RowFields fld { get { return Entities.CustomerDefineRow.Fields; } }

		/// <summary>
		/// A new save handler in create mode; its SaveResponse goes back to the endpoint unchanged.
		/// </summary>
		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.CustomerDefineRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.CustomerDefineRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		public RetrieveResponse<Entities.CustomerDefineRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		public ListResponse<Entities.CustomerDefineRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// Customer define handlers, unchanged from their generic bases.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.CustomerDefineRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.CustomerDefineRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.CustomerDefineRow> {}
		private class MyListHandler : ListRequestHandler<Entities.CustomerDefineRow> {}
	}

	#endregion

	#region PartsRepository

	/// <summary>
	/// Parts repository, the last of the seven, with the same delegation pattern.
	/// </summary>
	public class PartsRepository
	{
		private static Entities.PartsRow.RowFields fld { get { return Entities.PartsRow.Fields; } }

		public SaveResponse Create(IUnitOfWork uow, SaveRequest<Entities.PartsRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Create);
		}

		public SaveResponse Update(IUnitOfWork uow, SaveRequest<Entities.PartsRow> request)
		{
			return new MySaveHandler().Process(uow, request, SaveRequestType.Update);
		}

		public DeleteResponse Delete(IUnitOfWork uow, DeleteRequest request)
		{
			return new MyDeleteHandler().Process(uow, request);
		}

		public RetrieveResponse<Entities.PartsRow> Retrieve(IDbConnection connection, RetrieveRequest request)
		{
			return new MyRetrieveHandler().Process(connection, request);
		}

		/// <summary>
		/// Parts listing through a new list handler on the caller's connection.
		/// </summary>
		public ListResponse<Entities.PartsRow> List(IDbConnection connection, ListRequest request)
		{
			return new MyListHandler().Process(connection, request);
		}

		/// <summary>
		/// These parts handlers complete the set. Each one is a bare subclass, so any
		/// parts-specific behaviour would be added by overriding members here.
		/// </summary>
		private class MySaveHandler : SaveRequestHandler<Entities.PartsRow> {}
		private class MyDeleteHandler : DeleteRequestHandler<Entities.PartsRow> {}
		private class MyRetrieveHandler : RetrieveRequestHandler<Entities.PartsRow> {}
		private class MyListHandler : ListRequestHandler<Entities.PartsRow> {}
	}

	#endregion

}
