/*
 * Supplies the financial gallery with three chart variants and one shared series of twenty daily
 * prices, each turned into an OhlcData with a date that skips weekends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.FinancialSeriesExample;

public class FinancialSeriesViewModel : GalleryExampleViewModel
{
	/// <summary>
	/// Each tuple is one trading day in order. SeriesData puts index i at i / 5 * 7 + i % 5 days
	/// after the start, so i = 7 lands 9 days on, past one weekend.
	/// </summary>
	private static readonly (double Open, double High, double Low, double Close)[] Days =
	{
		(340.2, 344.8, 337.1, 343.5), (343.6, 347.9, 341.0, 346.2), (346.0, 349.3, 342.8, 344.1), (344.3, 346.5, 338.9, 339.7),
		(339.5, 341.2, 333.6, 335.0), (335.2, 338.4, 331.9, 337.8), (337.9, 343.1, 336.2, 342.6), (342.4, 348.7, 341.5, 347.9),
		(348.1, 353.0, 346.4, 351.8), (351.6, 355.2, 348.9, 349.5), (349.3, 351.7, 344.0, 345.2), (345.4, 350.6, 343.8, 349.9),
		(350.1, 356.3, 349.2, 355.4), (355.6, 360.1, 352.7, 358.8), (358.5, 362.4, 354.9, 356.1), (356.0, 357.8, 350.3, 351.4),
		(351.2, 354.6, 347.5, 353.9), (354.1, 359.7, 352.8, 358.2), (358.4, 364.9, 357.1, 363.6), (363.3, 366.8, 358.4, 360.2),
	};

	public FinancialSeriesViewModel()
		: base(new GalleryItem("OHLC", "OhlcSeries"), new GalleryItem("Candlestick", "CandlestickSeries"), new GalleryItem("Financial Indicators", "FinancialIndicators"))
	{
	}

	/// <summary>Daily prices of twenty trading days from 3 October 2022, weekends left out.</summary>
	public IList<OhlcData> SeriesData { get; } = Days.Select((day, i) => new OhlcData
	{
		DateCategory = new DateTime(2022, 10, 3).AddDays((i / 5 * 7) + (i % 5)),
		Open = day.Open,
		High = day.High,
		Low = day.Low,
		Close = day.Close,
	}).ToList();
}
