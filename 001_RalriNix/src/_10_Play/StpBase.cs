/*
 * Returns true only when _is is set and both _isBefore and _isAfter are clear.
 */
namespace RalriNix._10_Play
{
	public class StpBase
	{
		public bool StpChk( bool _isBefore, bool _is, bool _isAfter )
		{
			return ( _isBefore == false && _is && _isAfter == false );
		}
	}
}
