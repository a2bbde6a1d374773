    /// <summary>
    /// One stage-movie entry: NPC name and model, text, portrait, dub and several integer fields.
    /// </summary>
    public struct stMovie
    {
        public int stageID;
        public string npcName;
        public string npcModel;
        public int nType;
        public int dialogueIndex;
        public int EndFlag;
        public string content;
        public string portrait;
        public int npcShow;
        public int npcNoShow;
        public string DialogueDub;
    }
