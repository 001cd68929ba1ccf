/*
 * Registers the assembly that holds DevExpressSkins with the default DevExpress SkinManager. Any
 * exception is caught and only its message is written to SnTrace, so startup continues.
 */
using DevExpress.Skins;
using DevExpress.UserSkins;
using System;

namespace Solletra.Win.DevExpresses {
    public static class DevExpressInitializer {
        public static void Initialize3rdParty() {
            Initialize3rdPartyInitCalls();
        }

        private static void Initialize3rdPartyInitCalls() {
            try {
                Initialize3rdPartyInitCallsSecured();
            } catch (Exception eeee) {
                SnTrace.WriteLine(eeee.Message);
            }
        }

        private static void Initialize3rdPartyInitCallsSecured() {
            SkinManager.Default.RegisterAssembly(typeof(DevExpressSkins).Assembly);
        }
    }
}
