// Own manager class missing from the commit: NManagerGame holds one in a private field and uses no member of it.
public class NManagerHand
{
}
