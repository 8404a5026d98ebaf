// Stand-in for the vendor's fingerprint image SDK, which can't be had here: no served package
// does fingerprint matching. It compares the gray-level grids of two UFExtractor templates by
// normalized correlation.
using System;

namespace Suprema
{
    public enum UFM_STATUS
    {
        OK = 0,
        ERROR_INVALID_TEMPLATE = 1,
        ERROR_TEMPLATE_TYPE_MISMATCH = 2
    }

    public class UFMatcher
    {
        public int SecurityLevel { get; set; } = 4;
        public bool UseSIF { get; set; }                // taken but not used
        public int nTemplateType { get; set; } = 2001;

        public UFMatcher()
        {
        }

        /// <summary>
        /// Matches when the grids' correlation reaches 0.5 + 0.05 * SecurityLevel.
        /// </summary>
        public UFM_STATUS Verify(byte[] template1, int size1, byte[] template2, int size2, out bool result)
        {
            result = false;
            if (template1 == null || template2 == null || size1 != UFExtractor.TEMPLATE_LENGTH || size2 != UFExtractor.TEMPLATE_LENGTH
                || template1.Length < size1 || template2.Length < size2)
            {
                return UFM_STATUS.ERROR_INVALID_TEMPLATE;
            }
            if (BitConverter.ToInt32(template1, 0) != nTemplateType || BitConverter.ToInt32(template2, 0) != nTemplateType)
            {
                return UFM_STATUS.ERROR_TEMPLATE_TYPE_MISMATCH;
            }

            int n = size1 - 4;
            double mean1 = 0, mean2 = 0;
            for (int i = 4; i < size1; i++)
            {
                mean1 += template1[i];
                mean2 += template2[i];
            }
            mean1 /= n;
            mean2 /= n;
            double product = 0, square1 = 0, square2 = 0;
            for (int i = 4; i < size1; i++)
            {
                product += (template1[i] - mean1) * (template2[i] - mean2);
                square1 += (template1[i] - mean1) * (template1[i] - mean1);
                square2 += (template2[i] - mean2) * (template2[i] - mean2);
            }
            // A flat grid has no pattern to correlate, so it matches nothing.
            double correlation = (square1 == 0 || square2 == 0) ? 0 : product / Math.Sqrt(square1 * square2);
            result = correlation >= 0.5 + 0.05 * SecurityLevel;
            return UFM_STATUS.OK;
        }

        public static UFM_STATUS GetErrorString(UFM_STATUS status, out string message)
        {
            switch (status)
            {
                case UFM_STATUS.OK:
                    message = "OK";
                    break;
                case UFM_STATUS.ERROR_INVALID_TEMPLATE:
                    message = "Invalid template";
                    break;
                case UFM_STATUS.ERROR_TEMPLATE_TYPE_MISMATCH:
                    message = "Template is not of the matcher's template type";
                    break;
                default:
                    message = "Unknown error (" + (int)status + ")";
                    break;
            }
            return UFM_STATUS.OK;
        }
    }
}
