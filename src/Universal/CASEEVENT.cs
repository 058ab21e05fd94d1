/*
 * Declares callback signatures for events about case files and case lists.
 */
using WelvaRio.DataObjects;

namespace Universal
{
	public delegate void CaseEvent(CCaseManager Sender, CCaseFile Case);

    public delegate bool CaseFileEvent(CCaseFile File);

    public delegate void CaseListEvent(CCaseManager Sender);
}
