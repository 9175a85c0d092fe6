/*
 * Declares the enums, delegate signatures and interfaces that other parts of the TalreTo namespace
 * share; none of it runs any logic. Every enum member has an explicit integer value, so reordering
 * members does not change the numbers they stand for. Several enums start at 1, so their default
 * value of 0 matches no named member.
 */
using System;
using System.Data.SqlClient;

namespace TalreTo
{
	/// <summary>
	/// Cache is 0, so an unset CacheType field defaults to Cache.
	/// </summary>
	public enum CacheType
	{
		Cache = 0,
		NoCache = 1,
	}

	public delegate void ChangeButtonStateHandler(SetupButtons button, ButtonState state);

	/// <summary>
	/// The result type K comes first and the input type L second, so ConvertHandler&lt;int,
	/// string&gt; takes a string and returns an int.
	/// </summary>
	public delegate K ConvertHandler<K, L>(L entity);

	/// <summary>
	/// None is 3, not 0, so default(DBExTypes) is UniqueKey rather than None.
	/// </summary>
	public enum DBExTypes
	{
		UniqueKey = 0,
		ForeignKey = 1,
		PrimaryKey = 2,
		None = 3,
	}

	public static class Enums
	{
		/// <summary>
		/// Numbering starts at 1, so default(AkibetIlgiliTipi) is 0 and matches no named member.
		/// </summary>
		public enum AkibetIlgiliTipi { ReceteAna = 1, EldenAna = 2, FaturaGirisSatir = 3, EmanetAna = 4, TakasSatir = 5, Belirsiz = 6, FaturaCikisSatir = 7, }

		public enum AyarAdi
		{
			ITSDurdur = 1,
			OnlineTakasDurdur = 2,
			EFaturaOtomatikCek = 3,
			EFaturalariStogeHemenEkle = 4,
			BeniRahatBirak = 5,
			StoklarimiruplaraGosterme = 6,
			MiadKontroluYap = 7,
			EldenleriITSyeBildir = 8,
			HastaKartiKalksin = 9,
			UrunAramaKartiKalksin = 10,
			MedulayaOtomatikGirme = 11,
		}

		public enum CariIlgiliTipi { depo = 1, eczane = 2, firma = 3, musteri = 4, takas = 5, }

		public enum Depolar { EdakAdana = 1, GEKAdana = 2, HedefAdana = 3, NevzatAdana = 4, AlsatKonya = 5, Selcuk = 6, As = 7, BeyHekim = 8, Zirve = 9, Gurcan = 10, YediTepe = 11, Oksijen = 12, Nazli = 13, Dilek = 14, Fatih = 15, }

		/// <summary>
		/// This enum starts at 0, so an unset FaturaTipi reads as efatura.
		/// </summary>
		public enum FaturaTipi { efatura = 0, irsaliyeli = 1, manuel = 2 }

		public enum IlgiliTipi { Recete = 1, Elden = 2, Tahsilat = 3, }

		public enum IslemTuru
		{
			Recete = 1,
			Fatura = 2,
			Takas = 3,
			Majistral = 4,
		}

		public enum JoinTipi { Hepsi = 0, Sade = 1, ComboMembers = 2 }

		/// <summary>
		/// Values run without gaps from 1 to 17, and 0 is unnamed, so an uninitialised field holds
		/// no valid state.
		/// </summary>
		public enum KarekodDurumu { Aktif = 1, ReceteyeVerildi = 2, ReceteyeListelendi = 3, EldenBildirilmedi = 4, EldenBildirildi = 5, TakasVerildi = 6, EmanetVerildi = 7, IadeEdili = 8, ImhaEdildi = 9, Belirsiz = 10, Pasif = 11, BelirsizSatis = 12, BelirsizMiadGecis = 13, TakasAlmaIptalindenPasif = 14, PasifAktif = 15, StokSifirlamaToplu = 16, StokSifirlamaTekil = 17, }

		public enum KonumlananKart { RaporAna = 1, ERecete = 2, RaporListesi = 3, MusteriArama = 4, UrunArama = 5, }

		public enum MusteriTipi { Hasta = 1, Eczane = 2, Depo = 3, Firma = 4, }

		public enum SelectTipi { esit = 0, basinda = 1, icinde = 2, parcali = 3, sonunda = 4, hepsi = 5, }

		public enum TakasYonu { Alindi = 1, Verildi = 2, }

		public enum TarihTipi
		{
			ayinbasi = 0,
			ayinsonu = 1,
			oncekiayinbasi = 2,
			oncekiayinsonu = 3,
			sonrakiayinbasi = 4,
			sonrakiayinsonu = 5,
			yilinbasi = 6,
			yilinsonu = 7,
			oncekiyilibasi = 8,
			oncekiyilinsonu = 9,
			sonrakiyilinbasi = 10,
			sonrakiyilinsonu = 11,
		}

		public enum akibettipi
		{
			MalAlim = 1,
			MalAlimIptal = 2,
			Imha = 3,
			ImhaIptal = 4,
			MalIade = 5,
			MalIadeIptal = 6,
			TakasVerme = 7,
			TakasVermeIptal = 8,
			TakasAlma = 9,
			TakasAlmaIptal = 10,
			EldenSatisBildirimli = 11,
			EldenSatisBildirimliIptal = 12,
			EmanetVerme = 13,
			EmanetVermeIptal = 14,
			EmanetAlma = 15,
			EmanetAlmaIptal = 16,
			ReceteListeleme = 17,
			ReceteVerme = 18,
			ReceteVermeIptal = 19,
			BelirsizGelis = 20,
			EldenSatisBildirimsiz = 21,
			EldenSatisBildirimsizIptal = 22,
			ReceteyeYazdirildi = 23,
			BelirsizSatis = 24,
		}

		public enum dmltip { insert = 0, update = 1, delete = 2, }
	}

	public interface IPagedResult
	{
		int ActivePage { get; set; }

		int PageSize { get; set; }

		/// <summary>
		/// PageCount has no setter, so each implementer supplies its own value for it.
		/// </summary>
		int PageCount { get; }

		int TotalRowCount { get; set; }

		string Title { get; set; }

		string Link { get; set; }
	}

	public interface ISetupPage
	{
		void Calistir();

		bool Next();

		bool Previous();
	}

	public delegate void ProgressEventHandler(ProgressChangeEventArgs e);

	/// <summary>
	/// Exception is 0, so default(ResultState) is Exception, not Success.
	/// </summary>
	public enum ResultState
	{
		Success = 1,
		Exception = 0,
		TimeOut = 2,
	}

	/// <summary>
	/// All is 0, so a default SetupButtons passed to ChangeButtonStateHandler addresses All.
	/// </summary>
	public enum SetupButtons
	{
		All = 0,
		NextButton = 1,
		PrevButton = 2,
		CancelButton = 3,
	}

	/// <summary>
	/// List is written fully qualified because System.Collections.Generic is not imported.
	/// </summary>
	public delegate void SetupTypeSelectionChangedEventHandler(System.Collections.Generic.List<MyUserControl> activeForms);

	public enum TableType
	{
		PrimaryTable = 0,
		CompositeTable = 1,
		BusinessEntityTable = 2,
	}

	public delegate void UpdateBoxHandler(string text);
}
