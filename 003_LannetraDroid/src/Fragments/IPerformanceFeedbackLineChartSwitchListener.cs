/*
 * Callback taking a position and a show flag for a switch.
 */
namespace LanneTra.Droid.Fragments {
	public interface IPerformanceFeedbackLineChartSwitchListener {
		void SwitchChanged(int position, bool show);
	}
}
