namespace BriroLin
{
    public enum CompType
    {
        /// <summary>
        /// Because this is -1, FROM_POINTS is 0, so default(CompType) is FROM_POINTS, not UNSET.
        /// </summary>
        UNSET = -1,
        FROM_POINTS,
        FROM_CURVE,
        FROM_FILE
    }

    public enum StatusUpdate
    {
        NO_UPDATE,
        UPDATE,
        UPDATE_SIMULATE,
        UPDATE_GENERATE,
        UPDATE_SEND,
        /// <summary>The lowest level that updates the program: the same as UPDATE.</summary>
        UPDATE_MINIMUM = UPDATE
    }
}
