namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// Enumerated list of gauge types.
	/// </summary>
	public enum GaugeType
	{
		/// <summary>
		/// Indicates the gauge is a speedometer.
		/// </summary>
		Speedometer,
		/// <summary>
		/// Indicates the gauge is a tachometer.
		/// </summary>
		Tachometer,
		/// <summary>
		/// Indicates the gauge is a fuel gauge.
		/// </summary>
		Fuel,
		/// <summary>
		/// Indicates the gauge is a voltmeter.
		/// </summary>
		Volts,
		/// <summary>
		/// Indicates the gauge is an oil gauge.
		/// </summary>
		Oil,
		/// <summary>
		/// Indicates the gauge is a thermometer.
		/// </summary>
		Temp
	}
}
