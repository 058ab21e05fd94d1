namespace WelvaRio
{
	/// <summary>
	/// Marker shapes drawn at each data point.
	/// </summary>
	public enum TDataPointStyle { Plus, Cross, Diamond, Square, Circle, Triangle }


}
