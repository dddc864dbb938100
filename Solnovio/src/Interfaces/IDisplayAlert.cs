/*
 * Asynchronous alert with a title, a message and the text of one accept button.
 */
using System;
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IDisplayAlert
    {
        Task Show(string title, string message,String accept);
    }
}
