/*
 * Converts a scaled moisture value back to unscaled units and returns true only when the result
 * exceeds 100; each call overwrites the shared result fields.
 */
namespace HCDatabaseEditor
{
    class convertMoistureToUS
    {
        bool result;
        decimal converted;
        decimal convertedTarget;

        public bool convertDeviationMoisture(decimal moistureValue, decimal moistureGradient)
        {

            // For example, 150 / 2 gives 75, so the method returns false. A zero gradient throws
            // DivideByZeroException.
            converted = moistureValue / moistureGradient;

                if (converted > 100)                   // not allows numbers greater than 100 (%) for the dev and target
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;

        }

        public bool convertMoistureTargetToUnscaled(decimal moistureValue, decimal gradient, decimal offset)
        {

            // The offset is removed before dividing: (250 - 50) / 2 = 100, which is not above 100,
            // so the method returns false.
            convertedTarget = (moistureValue - offset) / gradient;
                
                if (convertedTarget > 100)                             // not allows numbers greater than 100 (%) for the dev and target
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;

        }
    }
}
