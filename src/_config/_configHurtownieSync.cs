using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Config;
using System;
using telverio.HurtownieSync.Models.Helpers;
using System.Collections.Generic;
using telverio.HurtownieSync._licence;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.UI.Models.Allegro;

namespace telverio.HurtownieSync._config
{
    public class _configHurtownieSync : ContextBase, ICommittable
    {
        public _configHurtownieSync(Context cx) : base(cx)
        {

        }

		public static string DefaultFeaturesPrefix = "TorvavexHurtownie";
		
		public static Dictionary<string, string> DefaultFeatures => new Dictionary<string, string>
		{
			{ nameof(FzFeatureWholesaleType), DefaultFeaturesPrefix + "WholesaleType"  },
			{ nameof(FzFeatureWholesaleName), DefaultFeaturesPrefix + "WholesaleName"  },
			{ nameof(AllegroFeatureShipmentId) , DefaultFeaturesPrefix + "AllegroShipmentId" },
		};

		public static string ConfigPrefix = "TorvavexHurt.";
		
		public string Version
		{
			get
			{
                var v = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                return "v. " + v;
			}
		}

        public bool IsWholesalesValidationEnable
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(IsWholesalesValidationEnable), true);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(IsWholesalesValidationEnable), value, AttributeType.Logic);
			}
		}

		public string FzFeatureWholesaleType
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(FzFeatureWholesaleType), DefaultFeatures[nameof(FzFeatureWholesaleType)]);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(FzFeatureWholesaleType), value, AttributeType.String);
			}
		}
		public string[] GetListFzFeatureWholesaleType()
		{
			return DokHandloweTools.GetFeatureList(Session);
		}
		
		public string FzFeatureWholesaleName
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(FzFeatureWholesaleName), DefaultFeatures[nameof(FzFeatureWholesaleName)]);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(FzFeatureWholesaleName), value, AttributeType.String);
			}
		}
		public string[] GetListFzFeatureWholesaleName()
		{
			return DokHandloweTools.GetFeatureList(Session);
		}
		
		public void AllegroOpenAplicationsUrl() 
		{
			var url = AllegroApi.GetEntryPoint(Session, AllegroEntryPointType.RejestracjaAplikacji);
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }

        public MessageBoxInformation AllegroGetDeviceCode()
        {
			try
			{
				var result = AllegroApi.AuthGetDeviceCode(Session);
				AllegroDeviceCode = result.device_code;
				Process.Start(new ProcessStartInfo(result.verification_uri_complete) { UseShellExecute = true });
				return null;
            }
			catch (Exception ex)
			{
				return Tools.GetMbox("Błąd", "Wystąpił błąd podczas kojarzenia aplikacji Allegro: " + ex.Message, MessageBoxInformationType.Error);
			}
        }
		
		public MessageBoxInformation AllegroGetAccessToken()
        {
			try
			{
				var result = AllegroApi.AuthGetAccessToken(Session);
                JsonTools.SaveAllegroTokenJsonToEnova(Session, result);
				return Tools.GetMbox("Sukces", "Token został zapisany.", MessageBoxInformationType.Information);
            }
			catch (Exception ex)
			{
				return Tools.GetMbox("Błąd", "Wystąpił błąd podczas pobierania tokenu Allegro: " + ex.Message, MessageBoxInformationType.Error);
			}
        }

		public MessageBoxInformation AllegroRefreshAccessToken()
		{
			try
			{
				var result = AllegroApi.AuthRefreshAccessToken(Session);
				JsonTools.SaveAllegroTokenJsonToEnova(Session, result);
				return Tools.GetMbox("Sukces", "Token został odświeżony.", MessageBoxInformationType.Information);
			}
			catch (Exception ex)
			{
				return Tools.GetMbox("Błąd", "Wystąpił błąd podczas odświeżania tokenu Allegro: " + ex.Message, MessageBoxInformationType.Error);
			}
		}
		
		public bool AllegroIsSandbox
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroIsSandbox), true);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroIsSandbox), value, AttributeType.Logic);
			}
		}
		
		public string AllegroClientId
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroClientId), string.Empty);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroClientId), value, AttributeType.String);
			}
		}
		
		public string AllegroClientSecret
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroClientSecret), string.Empty);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroClientSecret), value, AttributeType.String);
			}
		}

		public string AllegroDeviceCode
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroDeviceCode), string.Empty);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroDeviceCode), value, AttributeType.String);
			}
		}

		public string AllegroFeatureOrderId
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroFeatureOrderId), string.Empty);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroFeatureOrderId), value, AttributeType.String);
			}
		}
		public string[] GetListAllegroFeatureOrderId()
		{
			return DokHandloweTools.GetFeatureList(Session);
		}

		public string AllegroFeatureParcelTrackingNr
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroFeatureParcelTrackingNr), string.Empty);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroFeatureParcelTrackingNr), value, AttributeType.String);
			}
		}
		public string[] GetListAllegroFeatureParcelTrackingNr()
		{
			return DokHandloweTools.GetFeatureList(Session);
		}
		
		public string AllegroFeatureShipmentId
		{
			get
			{
				return GetValue(ConfigPrefix + nameof(AllegroFeatureShipmentId), DefaultFeatures[nameof(AllegroFeatureShipmentId)]);
			}
			set
			{
				SetValue(ConfigPrefix + nameof(AllegroFeatureShipmentId), value, AttributeType.String);
			}
		}
		public string[] GetListAllegroFeatureShipmentId()
		{
			return DokHandloweTools.GetFeatureList(Session);
		}

        public object OnCommitted(Context cx)
		{
			return null;
		}

		public object OnCommitting(Context cx)
		{
			if (IsWholesalesValidationEnable)
            {
				validateModel();
			}
			
			LicenceChecker.Check(this.Context, ConfigWholesalesSectionCx(this.Context));

            JsonTools.SaveConfigWholesalesJsonToEnova(Session, ConfigWholesalesSectionCx(this.Context));
			return null;
		}

		private void validateModel()
        {
			var sDup = string.Empty;
			var cwsList = this.ConfigWholesalesSectionCx(this.Context);
			var name = cwsList
				.GroupBy(ca => ca.Name)
				.Where(g => g.Count() > 1)
				.Select(g => g.Key)
				.FirstOrDefault();
			var towaryId = cwsList.Where(ca => !string.IsNullOrEmpty(ca.TowaryFeatureId))
				.GroupBy(ca => ca.TowaryFeatureId)
				.Where(g => g.Count() > 1)
				.Select(g => new { Feature = g.Key, Wholesales = String.Join(", ", g.Select(g1 => g1.Name)) })
				.FirstOrDefault();
			var dokHandlowyId = cwsList.Where(ca => !string.IsNullOrEmpty(ca.DokHanFeatureId))
				.GroupBy(ca => ca.DokHanFeatureId)
				.Where(g => g.Count() > 1)
				.Select(g => new { Feature = g.Key, Wholesales = String.Join(", ", g.Select(g1 => g1.Name)) })
				.FirstOrDefault();
			var dokHandlowyKhGuid = cwsList.Where(ca => !string.IsNullOrEmpty(ca.DokHanKontrahentGuid))
				.GroupBy(ca => ca.DokHanKontrahentGuid)
				.Where(g => g.Count() > 1)
				.Select(g => new { Guid = g.Key, Wholesales = String.Join(", ", g.Select(g1 => g1.Name)) })
				.FirstOrDefault();

			if (name != null)
            {
				sDup += "Istnieje już konto o nazwie '" + name + "'.\r\n";
			}
			
			if (towaryId != null)
            {
				sDup += "Istnieje więcej niż 1 konto (" + towaryId.Wholesales + ") wykorzystujące cechę " + "'" + towaryId.Feature + "'" + " dla ID towaru.\r\n";
			}
			
			if (dokHandlowyId != null)
            {
				sDup += "Istnieje więcej niż 1 konto (" + dokHandlowyId.Wholesales + ") wykorzystujące cechę " + "'" + dokHandlowyId.Feature + "'" + " dla ID dokumentu.\r\n";
			}

			if (dokHandlowyKhGuid != null)
			{
				sDup += "Istnieje więcej niż 1 konto (" + dokHandlowyKhGuid.Wholesales + ") powiązane z kontrahentem o GUID " + "'" + dokHandlowyKhGuid.Guid + "'" + ".\r\n";
			}

			sDup = sDup.Length > 0 ? sDup.Substring(0, sDup.Length - 2) : sDup;
			if (!string.IsNullOrEmpty(sDup)) 
			{
				throw new Exception(sDup);
			}
		}

        #region Sections

        public ViewInfo ConfigWholesalesViewInfo { get { return CreateViewInfoConfigWholesales(); } }

		private ViewInfo cacheViewInfoConfigWholesales = null;
		private ViewInfo CreateViewInfoConfigWholesales()
		{
			if (cacheViewInfoConfigWholesales == null)
			{
				cacheViewInfoConfigWholesales = new ViewInfo();
				cacheViewInfoConfigWholesales.InitContext += new ContextEventHandler(this.ViewInfoConfigWholesales_InitContext);
				cacheViewInfoConfigWholesales.CreateView += new CreateViewEventHandler(this.ViewInfoConfigWholesales_CreateView);
				cacheViewInfoConfigWholesales.Action += new EventHandler<ActionEventArgs>(this.ViewInfoConfigWholesales_Action);
				cacheViewInfoConfigWholesales.NewRows = new NewRowAttribute[1]
				{
					new NewRowAttribute("Hurtownia", typeof(ConfigWholesale))
				};
			}
			return cacheViewInfoConfigWholesales;
		}

		private void ViewInfoConfigWholesales_InitContext(object sender, ContextEventArgs args)
		{
			if (ConfigWholesalesSectionCx(args.Context) == null)
			{
				args.Context.Set(createListConfigWholesales(args.Context.Session));
			}
		}

		private void ViewInfoConfigWholesales_CreateView(object sender, CreateViewEventArgs args)
		{
			var cws = ConfigWholesalesSectionCx(args.Context);

			args.DataSource = cws.ToArray();
		}

		private void ViewInfoConfigWholesales_Action(object sender, ActionEventArgs args)
		{
			var cws = ConfigWholesalesSectionCx(args.Context);
			if (args.Action == ActionEventArgs.Actions.Delete)
			{
                cws.Remove((ConfigWholesale)args.FocusedData);
                args.Context.Set(cws);
            }
            else if (args.Action == ActionEventArgs.Actions.New)
            {
                var cw = new ConfigWholesale(args.Context.Session);
				cws.Add(cw);
                args.FocusedData = cw;
            }
		}

		public List<ConfigWholesale> ConfigWholesalesSectionCx(Context cx)
		{
			if (cx.Contains(typeof(List<ConfigWholesale>)))
			{
				return (List<ConfigWholesale>)cx[typeof(List<ConfigWholesale>)];
			}
			else return null;
		}

		private List<ConfigWholesale> createListConfigWholesales(Session session)
		{
			return JsonTools.GetConfigWholesalesFromEnovaJson(session);
        }
        #endregion

        #region Config

        private void SetValue<T>(string name, T value, AttributeType type)
		{
			SetValue(Session, name, value, type);
		}

        private T GetValue<T>(string name, T def)
        {
			return GetValue<T>(Session, name, def);
        }

		public static void SetValue<T>(Session session, string name, T value, AttributeType type)
		{
			using (ITransaction tr = session.Logout(true))
			{
				CfgManager cm = new CfgManager(session);
				CfgNode ce = cm.Root.FindSubNode("PRIDAREX") ?? cm.Root.AddNode("PRIDAREX", CfgNodeType.Enterprise);
				CfgNode cn = ce.FindSubNode("Hurtownie") ?? ce.AddNode("Hurtownie", CfgNodeType.User);
				CfgAttribute ca = cn.FindAttribute(name);
				if (ca == null) cn.AddAttribute(name, type, value);
				else ca.Value = value;
				tr.CommitUI();
			}
		}

        public static T GetValue<T>(Session session, string name, T def)
        {
			CfgManager cm = new CfgManager(session);
			CfgNode ce = cm.Root.FindSubNode("PRIDAREX");
			if (ce == null) return def;
			CfgNode cn = ce.FindSubNode("Hurtownie");
            if (cn == null) return def;
            CfgAttribute ca = cn.FindAttribute(name);
            if (ca == null) return def;
            if (ca.Value == null) return def;
            return (T)ca.Value;
        }
		#endregion
	}
}
