/*
 * Declares a student repository class that has no members.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories
{
    public class StudentRepository
    {
    }
}
