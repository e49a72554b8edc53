namespace PC3e.Hacker
{
}
