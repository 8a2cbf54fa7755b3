/*
 * Maps an error code to its display caption from cCaptions; OK and E_USER_TYPE have their own
 * captions, and any other code gets the unknown-error caption.
 */
namespace AdminTools
{
	public class ErrorManager
	{
		public ErrorManager()
		{
		}
		public static string GetError(int ErrorID)
		{
			string ret;
			switch(ErrorID)
			{
				case (int)Errors.OK:
				{
					ret = cCaptions.GetCaption(CaptionsID.R_OK);
					break;
				}
				case (int)Errors.E_USER_TYPE:
				{
					ret = cCaptions.GetCaption(CaptionsID.CERROR_USER_TYPE);
					break;
				}
				default :
				{
					ret = cCaptions.GetCaption(CaptionsID.CUNKNOW_ERROR);
					break;
				}
			}
			return ret;
		}

	}
}
