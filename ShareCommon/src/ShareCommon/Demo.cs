namespace ShareCommon
{
    /// <summary>
    /// Holds only static members. The public constructor makes an instance with no state of its
    /// own.
    /// </summary>
    public class Demo
    {
        public Demo() { }


        /// <summary>
        /// Set once, when the type initialises. readonly blocks reassignment. Because these are
        /// fields rather than const, callers read the current value at run time and need no rebuild
        /// when it changes. Treat the contents as opaque and keep them byte-for-byte, since any
        /// edit changes the value every reader receives.
        /// </summary>
        public static readonly string FBActivityDemo = 
            "1.Bxa6tI6oomf-BC_hNEtGOFxSpwkzsO2IU_rJnRBRqo8brRoQtEeilYM_O9ESPH8VP4g.AQABAAAAaNfv487zb2lapOoT1Yj9uG-a5cwM7pJZ4LXy7mm9mSyOv6-a_P3lz9HNtdnjQYpsOPxUD-ThvgAwlBfcTFJe_euz1wTmw7p-rY-2L6XU0D-qTDnGxNd3od34iEzva-nvlMZuVxJHHOjLZD1nEz0dUmmHoue5GRlNiWZDU5fGS0oRTiecBOWgax2ZE6UaRxi80sRTQiRi3gGwN8gbxHisdu_ClmazF7_9CPDz9rZ_ni32bZWUEgoUGzWh38VXv1Tle_VsDW_qCdB2F4Fshf25hnPakdKEvN-zaXw1jOXwaoGRLEn5vD1uo1ub5AnBQaJuyj1vkiERuLow6maNJpw6a1QYjPD5XnsxX8b9Wfls0NeZemxK6o4pd3AzsPImny4_q4h9MPTwrDH1QsInD35AHP-NFeiFLj0EQxfm7WJHm6wt-QOTYawSk_DfHgy6KuoR5PJaC7ZmIPiKeKwbH9C89XzdUCjDlS_XTL17AwthAHqC7dV4q7vKp8N0oT6WDuFAeRuq2qp24Yvj8p7dyNwowdPvnsV1ZdGFRmo13veF4_jjkuKBoG7Z9rsLQXCnNSeL548PYJYNSXnN9uIZgS1lOT3Md1XGEWCE6qnMM6-WXWxKgvHEGRssG2GJALDtYKh1V_iX6rU-B2GXe7e7aDo.eyJjIjowLCJpIjoiMjAyMi0xMS0wOFQwNzoxMDozNVoiLCJsIjoiZW4iLCJwIjoiMSIsInIiOiJ3M3ducnRvMG9zM2RjazBvNHM2enRtbDR0cHZmZWtxZiIsInQiOiIxNjY3ODk3MDM1IiwidXUiOiJiZTk0ODc3Yy03NjI1LTExZWQtODlmOS0wMmRkYmQzZjQ0YWEifQ";
        /// <summary>
        /// Same rules as FBActivityDemo: set once at type initialisation and read as one opaque
        /// value.
        /// </summary>
        public static readonly string   FBClientDemo = "1.Bxa6tI6oomf-BC_hNEtGOFxSpwkzsO2IU_rJnRBRqo8brRoQtEeilYM_O9ESPH8VP4g.AQABAAAAaNfv487zb2lapOoT1Yj9uG-a5cwM7pJZ4LXy7mm9mSyOv6-a_P3lz9HNtdnjQYpsOPxUD-ThvgAwlBfcTFJe_euz1wTmw7p-rY-2L6XU0D-qTDnGxNd3od34iEzva-nvlMZuVxJHHOjLZD1nEz0dUmmHoue5GRlNiWZDU5fGS0oRTiecBOWgax2ZE6UaRxi80sRTQiRi3gGwN8gbxHisdu_ClmazF7_9CPDz9rZ_ni32bZWUEgoUGzWh38VXv1Tle_VsDW_qCdB2F4Fshf25hnPakdKEvN-zaXw1jOXwaoGRLEn5vD1uo1ub5AnBQaJuyj1vkiERuLow6maNJpw6a1QYjPD5XnsxX8b9Wfls0NeZemxK6o4pd3AzsPImny4_q4h9MPTwrDH1QsInD35AHP-NFeiFLj0EQxfm7WJHm6wt-QOTYawSk_DfHgy6KuoR5PJaC7ZmIPiKeKwbH9C89XzdUCjDlS_XTL17AwthAHqC7dV4q7vKp8N0oT6WDuFAeRuq2qp24Yvj8p7dyNwowdPvnsV1ZdGFRmo13veF4_jjkuKBoG7Z9rsLQXCnNSeL548PYJYNSXnN9uIZgS1lOT3Md1XGEWCE6qnMM6-WXWxKgvHEGRssG2GJALDtYKh1V_iX6rU-B2GXe7e7aDo.eyJjIjowLCJpIjoiMjAyMi0xMS0wOFQwNzoxMDozNVoiLCJsIjoiZW4iLCJwIjoiMSIsInIiOiJ3M3ducnRvMG9zM2RjazBvNHM2enRtbDR0cHZmZWtxZiIsInQiOiIxNjY3ODk3MDM1IiwidXUiOiJiZTk0ODc3Yy03NjI1LTExZWQtODlmOS0wMmRkYmQzZjQ0YWEifQ";
    }
}
