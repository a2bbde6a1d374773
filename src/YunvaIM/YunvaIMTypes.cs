/*
 * Callback delegates and option enums for the YunvaIM calls: network state, speech languages and
 * output script, log levels, speech modes and friend operations.
 */
namespace YunvaIM
{
    public delegate void Callback<T>(T arg1);

    /// <summary>
    /// Receives a command channel, a command id and two further unsigned values, parser and
    /// context.
    /// </summary>
    public delegate void YvCallBack(CmdChannel type, uint cmdid, uint parser, uint context);

    public enum YvNet
    {
        YvNetDisconnect = 0,
        YvNetConnect = 1,
    }

    public enum Yvimspeech_language
    {
        /// <summary>
        /// Languages start at 1, so 0 names no language and is what an unset field holds.
        /// </summary>
        im_speech_zn = 1,
        im_speech_ct = 2,
        im_speech_en = 3,
    }

    public enum YvlogLevel
    {
        /// <summary>
        /// Levels rise from OFF at 0 to ERROR at 3.
        /// </summary>
        LOG_LEVEL_OFF = 0,
        LOG_LEVEL_DEBUG = 1,
        LOG_LEVEL_INFO = 2,
        LOG_LEVEL_ERROR = 3,
    }

    public enum e_addfriend_affirm
    {
        af_refuse = 0,
        af_agree = 1,
        af_agree_add = 2,
    }

    public enum e_delfriend
    {
        df_exit_in_list = 0,
        df_remove_from_list = 1,
    }

    public enum e_oper_friend_act
    {
        /// <summary>
        /// Blacklist actions are 3 and 4; no member here takes 0 to 2.
        /// </summary>
        oper_add_blacklist = 3,
        oper_del_blacklist = 4,
    }

    public enum yvimspeech_outlanguage
    {
        im_speechout_simplified = 0,
        im_speechout_traditional = 1,
    }

    public enum yvspeech
    {
        speech_file = 0,
        speech_file_and_url = 1,
        speech_url = 2,
        speech_live = 3,
    }
}
