/*
 * StartCapture takes an untyped view; number and holder name come back as strings.
 */
using System;

namespace SolnoVio.Interfaces
{
    public interface ICardService
    {
        void StartCapture(Object view);
        String GetCardNumber();
        String GetCardholderName();
    }
}
