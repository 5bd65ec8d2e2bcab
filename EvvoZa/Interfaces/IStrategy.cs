/*
 * Operations for new, save-as, backup and restore, plus an asynchronous Execute returning a
 * string.
 */
using System.Threading.Tasks;

namespace EvvoZa.Interfaces
{
    public interface IStrategy
    {
        void New();
        void SaveAs();

        void CreateBackup();
        void RestoreBackup();
        Task<string> Execute(string element);
    }
}
