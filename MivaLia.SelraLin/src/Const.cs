/*
 * String constants: six fault identifiers, each prefixed "WS.", the hash algorithm name "SHA256"
 * and a password value. Because they are const, their values are compiled into every assembly that
 * uses them.
 */
using System;

namespace MivaLia.SelraLin
{
    public static class Const
    {
        public const String cFaultCompanyRegister = "WS.CompanyRegister";
        public const String cFaultCompanyLogin = "WS.CompanyLogin";
        public const String cFaultCompanySession = "WS.CompanySession";
        public const String cFaultCarServerLogin = "WS.CarServerLogin";
        public const String cFaultCarServerSession = "WS.CarServerSession";
        public const String cFaultServerOutOfService = "WS.ServerOutOfService";

        public const String cPasswordHashAlgorithm = "SHA256";
        public const String cPasswordToSendMailWithWS = "<MAIL_WS_PASSWORD>";
    }
}
